/*
 * Builds the DeleteResultByElementID stored-procedure command from a job and element ID pair, and
 * maps its two parameter names back to property names.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ResultDeleteByElementIDSelectionFactory : ISelectionFactory<ResultDeleteByElementIDIdentity>
    {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Only "elementID" and "jobID" are known, and each is returned unchanged; any other name
        /// throws ArgumentException carrying that name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "elementID": return "elementID";
                case "jobID": return "jobID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion

        #region ISelectionFactory<ResultDeleteByElementIDIdentity> Members

        public DbCommand ConstructSelectCommand(
            Database db,
            ResultDeleteByElementIDIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteResultByElementID");

            // Both IDs are passed as is, so a null ID still adds its parameter, with a null value,
            // rather than being left out.
            db.AddInParameter(cmd, "elementID", System.Data.DbType.Int32, domainObject.ElementID);
            db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, domainObject.JobID);

            return cmd;
        }

        #endregion
    }
}
