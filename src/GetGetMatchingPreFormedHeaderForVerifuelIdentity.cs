/*
 * Holds the eleven filter values for one Verifuel matching preformed-header search. It has the
 * same shape as the MMT identity. The constructor copies each argument into its property.
 * GetGetMatchingPreFormedHeaderForVerifuelSearchSelectionFactory later turns each property into a
 * stored procedure parameter, and the public setters allow changes before that happens.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetGetMatchingPreFormedHeaderForVerifuelIdentity
	{
        #region Constructors

        public GetGetMatchingPreFormedHeaderForVerifuelIdentity(Int32? worktypeID, Int32? contractID, Int32? productID, Int32? gradeID, Int32? clientID, Int16? divisionID, Boolean? active, Boolean fetchAll, Int32? locationID, Int32? assetID, Int32? fleetID)
        {
            this.WorkTypeID = worktypeID;
            this.ContractID = contractID;
            this.ProductID = productID;
            this.GradeID = gradeID;
            this.ClientID = clientID;
            this.DivisionID = divisionID;
            this.Active = active;
            // FetchAll cannot be null, so unlike the nullable filters it always carries an
            // explicit true or false.
            this.FetchAll = fetchAll;
			this.LocationID = locationID;
            this.AssetID = assetID;
            this.FleetID = fleetID;
        }

        #endregion

        public Int32? WorkTypeID { get; set; }

        public Int32? ContractID { get; set; }

        public Int32? ProductID { get; set; }

        public Int32? GradeID { get; set; }

        public Int32? ClientID { get; set; }

        public Int16? DivisionID { get; set; }

        public Boolean? Active { get; set; }

        public Boolean FetchAll { get; set; }

		public Int32? LocationID { get; set; }
        public Int32? AssetID { get; set; }
        public Int32? FleetID { get; set; }
	}
}
