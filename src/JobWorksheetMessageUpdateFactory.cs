/*
 * Builds the "UpdateJobWorksheetMessage" stored procedure command from every field of an existing
 * JobWorksheetMessage, and maps parameter names back to property names for error reporting. The
 * repository's Save passes it to the base Save and, on a SqlException, to HandleSqlException. The
 * parameters mirror the insert factory's, except that the ID travels as an input that picks the
 * row to update.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class JobWorksheetMessageUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<JobWorksheetMessage>
    {
        #region IUpdateFactory<JobWorksheetMessage> Members

        /// <summary>
        /// Every property becomes a parameter, and a property left null is sent without a value.
        /// The object should therefore be fully loaded, for example through the repository's lookup
        /// by ID, before it is changed and saved.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, JobWorksheetMessage jobWorksheetMessage)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateJobWorksheetMessage");

            // Null fields are added without a value instead of being left out, so the procedure
            // gets the same seven parameters on every call.
            if(jobWorksheetMessage
            	.DigestCode == null)
            {
            	db.AddInParameter(command, "digestCode", DbType.String);
            }
            else
            {
            	db.AddInParameter(command, "digestCode", DbType.String, jobWorksheetMessage
                    .DigestCode);
            }

            if(!jobWorksheetMessage
            	.JobID.HasValue)
            {
            	db.AddInParameter(command, "jobID", DbType.Int64);
            }
            else
            {
            	db.AddInParameter(command, "jobID", DbType.Int64, jobWorksheetMessage
                    .JobID);
            }

            // Unlike the other fields, the ID is added without a null check. It must already hold
            // the ID the database gave this message, such as the one SetNewID wrote back after an
            // insert.
            db.AddInParameter(command, "jobWorksheetMessageID", DbType.Int64, jobWorksheetMessage.JobWorksheetMessageID);

            if(!jobWorksheetMessage
            	.NoteID.HasValue)
            {
            	db.AddInParameter(command, "noteID", DbType.Int64);
            }
            else
            {
            	db.AddInParameter(command, "noteID", DbType.Int64, jobWorksheetMessage
                    .NoteID);
            }

            if(jobWorksheetMessage
            	.DigestMessage == null)
            {
            	db.AddInParameter(command, "digestMessage", DbType.String);
            }
            else
            {
            	db.AddInParameter(command, "digestMessage", DbType.String, jobWorksheetMessage
                    .DigestMessage);
            }

            if(jobWorksheetMessage
            	.CreatedBy == null)
            {
            	db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
            	db.AddInParameter(command, "createdBy", DbType.String, jobWorksheetMessage
                    .CreatedBy);
            }

            if(!jobWorksheetMessage
            	.CreatedOn.HasValue)
            {
            	db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
            	db.AddInParameter(command, "createdOn", DbType.DateTime, jobWorksheetMessage
                    .CreatedOn);
            }

            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Uses the same mapping as the insert factory, plus "jobWorksheetMessageID" to
            // "JobWorksheetMessageID", because the ID is an input here and can appear in a
            // validation error. Unknown names throw ArgumentException.
            switch (dbParameter)
            {
                case "digestCode": return "DigestCode";
                case "jobID": return "JobID";
                case "jobWorksheetMessageID": return "JobWorksheetMessageID";
                case "noteID": return "NoteID";
                case "digestMessage": return "DigestMessage";
                case "createdBy": return "CreatedBy";
                case "createdOn": return "CreatedOn";
                default: throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
