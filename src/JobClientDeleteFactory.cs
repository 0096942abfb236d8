/*
 * Builds the DeleteJobClient stored-procedure command from a JobClient, sending the four values
 * jobID, clientID, belongsTo and recordID, and maps those names back to properties.
 * JobClientRepository.Remove supplies the entity and passes this factory to HandleSqlException on
 * failure. No other JobClient property is read.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class JobClientDeleteFactory : IDeleteFactory<JobClient>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<JobClient> Members

        public DbCommand ConstructDeleteCommand(Database db, JobClient jobClient)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteJobClient");

			// Key
			// JobID
			if (jobClient.JobID == null)
			{
				db.AddInParameter(command, "jobID", System.Data.DbType.Int64);
			}
			else
			{
				db.AddInParameter(command, "jobID", System.Data.DbType.Int64, (Int64)jobClient.JobID);
			}
			// ClientID
			db.AddInParameter(command, "clientID", System.Data.DbType.Int32, jobClient.ClientID);
			// BelongsTo
			if (jobClient.BelongsTo == null)
			{
				db.AddInParameter(command, "belongsTo", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "belongsTo", System.Data.DbType.String, jobClient.BelongsTo);
			}
			// RecordID
			if (jobClient.RecordID == null)
			{
				db.AddInParameter(command, "recordID", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "recordID", System.Data.DbType.String, jobClient.RecordID);
			}
            
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the lower camel case names the command uses to the Pascal case property names; any
        /// other name throws ArgumentException.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {

            switch (dbParameter)
            {
                case "jobID":
                {
                    return "JobID";
                }

                case "clientID":
                {
                    return "ClientID";
                }

                case "belongsTo":
                {
                    return "BelongsTo";
                }

                case "recordID":
                {
                    return "RecordID";
                }

            }
            throw new ArgumentException( String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
