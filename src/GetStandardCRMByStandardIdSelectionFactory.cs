/*
 * Defines the key for looking up CRMs by standard ID, element and optional location, and the
 * factory that turns that key into a GetStandardCRMByStandardId stored-procedure command.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// StandardId is a required integer and LocationID is nullable. The order in which the
    /// constructor assigns the properties does not affect the result.
    /// </summary>
    class GetStandardCRMByStandardIdIdentity
    {
        public GetStandardCRMByStandardIdIdentity(int standardId, string element,int? locationID)
        {
            Element = element;
            StandardId = standardId;
            LocationID = locationID;
        }
        public int StandardId
        {
            get;
            set;
        }

        public string Element
        {
            get;
            set;
        }

        public int? LocationID
        {
            get;
            set;
        }
    }

    internal sealed class GetStandardCRMByStandardIdSelectionFactory :
        ISelectionFactory<GetStandardCRMByStandardIdIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<GetStandardCRMByStandardIdIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetStandardCRMByStandardIdIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStandardCRMByStandardId");
            // Each key value is added as an input parameter with an explicit DbType. The nullable
            // LocationID is sent as Int32 with no separate null branch.
            db.AddInParameter(dbCommand, "standardId", DbType.Int32, domainObject.StandardId);
            db.AddInParameter(dbCommand, "element", DbType.String, domainObject.Element);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// For the three known parameters, returns the same name it receives instead of the
        /// identity's property casing. Any other name throws ArgumentException with that name as
        /// its message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "element":
                    return "element";

                case "standardId":
                    return "standardId";
                case "locationID":
                    return "locationID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
