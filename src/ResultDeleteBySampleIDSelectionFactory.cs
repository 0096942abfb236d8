/*
 * Builds the DeleteResultBySampleID stored-procedure command from a job and sample ID pair, both
 * sent as 64-bit parameters. It also maps the two parameter names back to property names.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ResultDeleteBySampleIDSelectionFactory : ISelectionFactory<ResultDeleteBySampleIDIdentity>
    {
        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Accepts only "sampleID" and "jobID", returning each unchanged; anything else throws
        /// ArgumentException with the name as its message.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sampleID": return "sampleID";
                case "jobID": return "jobID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion

        #region ISelectionFactory<ResultDeleteBySampleIDIdentity> Members

        public DbCommand ConstructSelectCommand(
            Database db,
            ResultDeleteBySampleIDIdentity domainObject)
        {
            // Although it is built through the selection interface, this command runs a deletion.
            // Null IDs are passed through as null parameter values.
            DbCommand cmd = db.GetStoredProcCommand("DeleteResultBySampleID");

            db.AddInParameter(cmd, "sampleID", System.Data.DbType.Int64, domainObject.SampleID);
            db.AddInParameter(cmd, "jobID", System.Data.DbType.Int64, domainObject.JobID);

            return cmd;
        }

        #endregion
    }
}
