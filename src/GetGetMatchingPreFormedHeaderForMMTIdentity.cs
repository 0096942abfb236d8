/*
 * Holds the eleven filter values for one MMT matching preformed-header search. The constructor
 * copies its arguments one-to-one into the properties.
 * GetGetMatchingPreFormedHeaderForMMTSearchSelectionFactory then reads each property into a stored
 * procedure parameter. The setters stay public, so a caller may change a filter after construction
 * and before the command is built.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetGetMatchingPreFormedHeaderForMMTIdentity
	{
        #region Constructors

        public GetGetMatchingPreFormedHeaderForMMTIdentity(Int32? worktypeID, Int32? contractID, Int32? productID, Int32? gradeID, Int32? clientID, Int16? divisionID, Boolean? active, Boolean fetchAll, Int32? locationID, Int32? assetID, Int32? fleetID)
        {
            this.WorkTypeID = worktypeID;
            this.ContractID = contractID;
            this.ProductID = productID;
            this.GradeID = gradeID;
            this.ClientID = clientID;
            this.DivisionID = divisionID;
            this.Active = active;
            // FetchAll is the only non-nullable filter. It always reaches the procedure as true or
            // false, while every other filter may be null.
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
