/*
 * Builds the "InsertJobWorksheetMessage" stored procedure command from a JobWorksheetMessage and,
 * once the command has run, copies the generated ID back into that same object.
 * ConstructInsertCommand adds six input parameters plus the output "jobWorksheetMessageID".
 * SetNewID reads that output, so it only means something after execution. The repository's Add
 * passes this factory to the base Add and, on a SqlException, to HandleSqlException, which turns a
 * parameter name in a validation error into a property name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class JobWorksheetMessageInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobWorksheetMessage>
    {
        #region IInsertFactory<JobWorksheetMessage> Members

        public DbCommand ConstructInsertCommand(Database db, JobWorksheetMessage jobWorksheetMessage)
        {
            DbCommand command = db.GetStoredProcCommand("InsertJobWorksheetMessage");

            // Every optional field follows the same pattern: a null reference or an empty Nullable
            // is still added as a parameter, just without a value. This way the procedure gets the
            // same six inputs on every call, whichever fields are set.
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

            // The ID goes in as an output parameter, so the database supplies its value, and
            // SetNewID reads it back by this exact name.
            db.AddOutParameter(command, "jobWorksheetMessageID", DbType.Int64, (Int32)jobWorksheetMessage.JobWorksheetMessageID);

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

        /// <summary>
        /// Must run after the insert command has executed, on the same command instance; before
        /// that, the output parameter holds no database value.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, JobWorksheetMessage jobWorksheetMessage)
        {
            // The output value is unboxed straight to Int64. If the procedure returns DBNull or
            // another type, this cast throws InvalidCastException and the entity keeps its old ID.
            Int64 targetValue = (Int64)(db.GetParameterValue(command, "jobWorksheetMessageID"));


            jobWorksheetMessage.JobWorksheetMessageID = targetValue;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Maps lowercase parameter names to the entity's PascalCase property names; for
            // example, "noteID" becomes "NoteID". "jobWorksheetMessageID" is absent because it is
            // output-only here, so a validation error naming it throws ArgumentException.
            switch (dbParameter)
            {
                case "digestCode": return "DigestCode";
                case "jobID": return "JobID";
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
