using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the <b>UpdateJobDigestStage</b> stored procedure
    /// </summary>
    internal class UpdateJobDigestStageFactory : IDeleteFactory<UpdateJobDigestStageIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Constructors
        /// <summary>
        /// Initializes the new instance of <see cref="UpdateJobDigestStageFactory"/>
        /// </summary>
        public UpdateJobDigestStageFactory()
        {
        }
        #endregion

        /// <summary>
        /// Creates db command to update the stage of a job digest
        /// </summary>
        /// <param name="db">The database on which to create the command</param>
        /// <param name="domainObject">The job digest and the stage to set</param>
        /// <returns>An instance of <see  cref="DbCommand"/> to update the job digest stage</returns>
        public DbCommand ConstructDeleteCommand(Database db, UpdateJobDigestStageIdentity domainObject)
        {
            // Start create db command
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateJobDigestStage");

            // jobDigestID selects the job digest whose stage is set. The class implements the
            // delete-factory interface, but the command it builds calls UpdateJobDigestStage.
            db.AddInParameter(dbCommand, "jobDigestID", System.Data.DbType.Int32, domainObject.JobDigestID);
            // Stage is a nullable int. When it has no value, the parameter is added with a null
            // value.
            db.AddInParameter(dbCommand, "stage", System.Data.DbType.Int32, domainObject.Stage);

            // Return constructed database command
            return dbCommand;
        }


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the database column to business entity property
        /// </summary>
        /// <param name="dbParameter">The name of database columns</param>
        /// <returns>The name of Business entity</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps the two parameters of this command to the property names on
            // UpdateJobDigestStageIdentity. Any other name throws an ArgumentException.
            switch (dbParameter)
            {
                case "jobDigestID":
                    return "JobDigestID";
                case "stage":
                    return "Stage";
                default:
                    throw new System.ArgumentException(dbParameter);
            }
        }    
        #endregion
    }
}
