/*
 * Builds the command that fetches results for one job within one sample category. The identity
 * class carries the two keys, and the selection factory copies them into the two input parameters
 * of the GetResultByJobIDAndSampleCategoryID stored procedure. The mapper translates each
 * parameter name back to the identity property it came from.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetResultByJobIDAndSampleCategoryIdentity
    {
        public GetResultByJobIDAndSampleCategoryIdentity(long jobID, int sampleCategoryID)
        {
            this.JobID = jobID;
            this.SampleCategoryID = sampleCategoryID;
        }

        public long JobID { get; set; }

        public int SampleCategoryID { get; set; }
    }

    internal sealed class GetResultByJobIDAndSampleCategorySelectionFactory : ISelectionFactory<GetResultByJobIDAndSampleCategoryIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Reads both properties of domainObject, so a null argument fails at the first one.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetResultByJobIDAndSampleCategoryIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetResultByJobIDAndSampleCategoryID");
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand, "sampleCategoryID", DbType.Int64, domainObject.SampleCategoryID);

            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                case "sampleCategoryID":
                    return "SampleCategoryID";
                default:
                    // Any other name throws, including a differently cased one such as JobID,
                    // because string switches compare exactly.
                    throw new ArgumentException(dbParameter);

            }
        }
    }
}
