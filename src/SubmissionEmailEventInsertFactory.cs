/*
 * Builds the command for InsertSubmissionEmailEvent from a SubmissionEmailEvent and, once it has
 * run, copies the generated key back onto the entity. When an optional property is null, its
 * parameter is added by name and type only; otherwise it is added with the value. Outcome and the
 * attachment ID are always added with their values, and an Int32 output parameter is appended for
 * the new ID. ConstructInsertCommand has to come first and the command must execute before
 * SetNewID can read the output.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;   

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class SubmissionEmailEventInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SubmissionEmailEvent>
    {
        /// <summary>
        /// c'tor
        /// </summary>
        public SubmissionEmailEventInsertFactory()
        {
        }


        public DbCommand ConstructInsertCommand(Database db, SubmissionEmailEvent submissionEmailEvent)
        {
            DbCommand command = db.GetStoredProcCommand("InsertSubmissionEmailEvent");
            
            // The no-value overload still puts the parameter on the command, so every branch sends
            // the full set of named parameters.
            if (submissionEmailEvent.EventName == null) db.AddInParameter(command, "eventName", DbType.String);
                else db.AddInParameter(command, "eventName", DbType.String, submissionEmailEvent.EventName);
            
            if (submissionEmailEvent.EventNameDetail == null) db.AddInParameter(command, "eventNameDetail", DbType.String);
                else db.AddInParameter(command, "eventNameDetail", DbType.String, submissionEmailEvent.EventNameDetail);
            
            // Outcome and SubmissionEmailEventAttachmentID have no null branch; whatever the
            // properties hold is passed straight in.
            db.AddInParameter(command, "outcome", DbType.Boolean, submissionEmailEvent.Outcome);
            
            db.AddInParameter(command, "submissionEmailEventAttachmentID", DbType.Int32, submissionEmailEvent.SubmissionEmailEventAttachmentID);
            
            if (submissionEmailEvent.Flags == null) db.AddInParameter(command, "flags", DbType.Int32);
                else db.AddInParameter(command, "flags", DbType.Int32, submissionEmailEvent.Flags);
            
            if (submissionEmailEvent.CreatedOn == null) db.AddInParameter(command, "createdOn", DbType.DateTime);
                    else db.AddInParameter(command, "createdOn", DbType.DateTime, submissionEmailEvent.CreatedOn);
            
            if (submissionEmailEvent.CreatedBy == null) db.AddInParameter(command, "createdBy", DbType.String);
                else db.AddInParameter(command, "createdBy", DbType.String, submissionEmailEvent.CreatedBy);
            
            if (submissionEmailEvent.LastUpdatedOn == null) db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
                    else db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, submissionEmailEvent.LastUpdatedOn);
            
            if (submissionEmailEvent.LastUpdatedBy == null) db.AddInParameter(command, "lastUpdatedBy", DbType.String);
                else db.AddInParameter(command, "lastUpdatedBy", DbType.String, submissionEmailEvent.LastUpdatedBy);
            

            // Size 4 is the byte width of an Int32, the type the output parameter carries back.
            db.AddOutParameter(command, "submissionEmailEventID", DbType.Int32, 4);

            return command;
        }

        /// <summary>
        /// Reads the output parameter and casts it to int, so the procedure must have set it; a
        /// DBNull value would make the cast throw.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SubmissionEmailEvent submissionEmailEvent)
        {
            submissionEmailEvent.SubmissionEmailEventID = (int)db.GetParameterValue(command, "SubmissionEmailEventID");
        }
        		
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                
                // The output parameter's name is mapped too, so a validation message naming it
                // resolves to SubmissionEmailEventID.
                case "submissionEmailEventID": return "SubmissionEmailEventID";
                
                case "eventName": return "EventName";
                
                case "eventNameDetail": return "EventNameDetail";
                
                case "outcome": return "Outcome";
                
                case "submissionEmailEventAttachmentID": return "SubmissionEmailEventAttachmentID";
                
                case "flags": return "Flags";
                
                case "createdOn": return "CreatedOn";
                
                case "createdBy": return "CreatedBy";
                
                case "lastUpdatedOn": return "LastUpdatedOn";
                
                case "lastUpdatedBy": return "LastUpdatedBy";
                
               default: throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
