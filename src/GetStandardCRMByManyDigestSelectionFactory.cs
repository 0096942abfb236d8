/*
 * Builds the stored-procedure call for the many-digest CRM search and maps its parameter names
 * back to the identity's property names.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardCRMByManyDigestSelectionFactory :
        ISelectionFactory<GetStandardCRMByManyDigestIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory<GetStandardCRMByManyDigestIdentity> Members

        /// <summary>
        /// Both values are added as DbType.String, including LocationID, so the locations reach the
        /// procedure as a single string.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetStandardCRMByManyDigestIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetStandardCRMByManyDigest");
            db.AddInParameter(dbCommand, "digestcode", DbType.String, domainObject.Digestcode);
            db.AddInParameter(dbCommand, "locationID", DbType.String, domainObject.LocationID);
            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Recognises only the two parameters added above. Any other name throws an
        /// ArgumentException whose message is that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "digestcode":
                    return "Digestcode";
                case "locationID":
                    return "LocationID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion
    }
}
