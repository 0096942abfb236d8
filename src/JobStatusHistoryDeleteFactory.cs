using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the <b>DeleteJobStatusHistory</b> stored procedure
    /// </summary>
    internal sealed class JobStatusHistoryDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
         #region Public Methods
        /// <summary>
        /// Creates db command to delete a single record
        /// </summary>
        /// <param name="db">The database on which to create the command</param>
        /// <param name="jobStatusHistoryID">The id of the record which to delete</param>
        /// <returns>An instance of <see  cref="DbCommand"/> to delete a single record</returns>
        public DbCommand ConstructDeleteCommand(Database db, long jobStatusHistoryID)
        {
            // Start create db command
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobStatusHistory");

            // The single Int64 id selects which history row DeleteJobStatusHistory removes.
            db.AddInParameter(dbCommand, "jobStatusHistoryID", System.Data.DbType.Int64, jobStatusHistoryID);

            // Return constructed database command
            return dbCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members
        
        /// <summary>
        /// Maps the database column to business entity property
        /// </summary>
        /// <param name="dbParameter">The name of database columns</param>
        /// <returns>The name of Business entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only jobStatusHistoryID is known here, and it maps to the same lower-case name. Any
            // other parameter name throws an ArgumentException carrying the shared invalid-name
            // message.
            switch (dbParameter)
            {
                case "jobStatusHistoryID":
                    return "jobStatusHistoryID";
                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, 
                                                    GenericResources.InvalidParameterName), dbParameter);
            }
        }    
        #endregion 
    }
}
