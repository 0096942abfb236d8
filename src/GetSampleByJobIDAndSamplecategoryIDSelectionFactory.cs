/*
 * Pairs a small key holding a job ID and a sample category ID with a factory that turns that key
 * into a call to the GetSamplesByJobIDAndSampleCategoryID procedure. The factory also maps each
 * procedure parameter name back to the key property that supplies its value.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleByJobIDAndSamplecategoryIDIdentity
    {
        public GetSampleByJobIDAndSamplecategoryIDIdentity(Int64 jobID, Int32 sampleCategoryID)
        {
            this.JobID = jobID;
            this.SampleCategoryID = sampleCategoryID;
        }

        public Int64 JobID { get; set; }
        public Int32 SampleCategoryID { get; set; }
    }

    internal sealed class GetSampleByJobIDAndSamplecategoryIDSelectionFactory :
        ISelectionFactory<GetSampleByJobIDAndSamplecategoryIDIdentity>,
        IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetSampleByJobIDAndSamplecategoryIDIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetSampleByJobIDAndSamplecategoryIDIdentity domainObject)
        {
            const string JOB_ID_DB_PARAM = "jobID";
            const string SAMPLE_CATEGORY_DB_PARAM = "sampleCategoryID";

            DbCommand dbCommand = db.GetStoredProcCommand("GetSamplesByJobIDAndSampleCategoryID");

            // The DbTypes match the key's property types, Int64 for JobID and Int32 for
            // SampleCategoryID, so no value is widened or cut short on the way in.
            db.AddInParameter(dbCommand, JOB_ID_DB_PARAM, DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand, SAMPLE_CATEGORY_DB_PARAM, DbType.Int32, domainObject.SampleCategoryID);

            return dbCommand;
        }

        #endregion


        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive: "jobID" gives "JobID", but "JobID" falls to
            // the default branch and throws, with the name used as the exception message.
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                case "sampleCategoryID":
                    return "SampleCategoryID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
