/*
 * Builds a command that runs the InsertResultReporting stored procedure with a job ID, a sample
 * category ID and a sample category list taken from an InsertResultReportingIdentity. It also maps
 * those three parameter names to property names. The command is only constructed here, and running
 * it is left to the caller.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class InsertResultReportingFactory : IDeleteFactory<InsertResultReportingIdentity>,
                                                         IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<InsertResultReportingIdentity> Members

        public DbCommand ConstructDeleteCommand(Database db, InsertResultReportingIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertResultReporting");

            db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand, "samplecategoryID", DbType.Int32, domainObject.SampleCategoryID);
            db.AddInParameter(dbCommand, "samplecategoryInclude", DbType.String, domainObject.SamplecategoryList);

            return dbCommand;
        }

        #endregion

        #region IDBToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive on the exact names used in ConstructDeleteCommand. Any
            // other name, including one that differs only in casing, throws ArgumentException with
            // that name as its message.
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                case "samplecategoryID":
                    return "SamplecategoryID";
                case "samplecategoryInclude":
                    return "SamplecategoryInclude";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
