/*
 * Builds the command for UpdateSubmissionEmailEvent from a SubmissionEmailEvent, following the
 * insert factory's layout. The key goes in first as an input parameter. Optional fields are added
 * without a value when their property is null and with it otherwise, and Outcome and the
 * attachment ID are passed as they are. No output parameter is added, so nothing is read back
 * after the update. The mapper covers the same ten parameter names as the insert factory and
 * throws ArgumentException for any other.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;   

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class SubmissionEmailEventUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SubmissionEmailEvent>
    {
        /// <summary>
        /// c'tor
        /// </summary>
        public SubmissionEmailEventUpdateFactory()
        {
        }


        public DbCommand ConstructUpdateCommand(Database db, SubmissionEmailEvent submissionEmailEvent)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateSubmissionEmailEvent");
            
            // The event's ID picks the row to update; it is always sent, even at its default, and
            // matching it to a row is up to the stored procedure.
            db.AddInParameter(command, "submissionEmailEventID", DbType.Int32, submissionEmailEvent.SubmissionEmailEventID);
            
            // Adding the parameter without a value keeps the parameter list the same whether or
            // not the property is set.
            if (submissionEmailEvent.EventName == null) db.AddInParameter(command, "eventName", DbType.String);
                else db.AddInParameter(command, "eventName", DbType.String, submissionEmailEvent.EventName);
            
            if (submissionEmailEvent.EventNameDetail == null) db.AddInParameter(command, "eventNameDetail", DbType.String);
                else db.AddInParameter(command, "eventNameDetail", DbType.String, submissionEmailEvent.EventNameDetail);
            
            db.AddInParameter(command, "outcome", DbType.Boolean, submissionEmailEvent.Outcome);
            
            db.AddInParameter(command, "submissionEmailEventAttachmentID", DbType.Int32, submissionEmailEvent.SubmissionEmailEventAttachmentID);
            
            if (submissionEmailEvent.Flags == null) db.AddInParameter(command, "flags", DbType.Int32);
                else db.AddInParameter(command, "flags", DbType.Int32, submissionEmailEvent.Flags);
            
            // CreatedOn and CreatedBy are sent on update as well, so whatever the entity holds for
            // them reaches the procedure.
            if (submissionEmailEvent.CreatedOn == null) db.AddInParameter(command, "createdOn", DbType.DateTime);
                    else db.AddInParameter(command, "createdOn", DbType.DateTime, submissionEmailEvent.CreatedOn);
            
            if (submissionEmailEvent.CreatedBy == null) db.AddInParameter(command, "createdBy", DbType.String);
                else db.AddInParameter(command, "createdBy", DbType.String, submissionEmailEvent.CreatedBy);
            
            if (submissionEmailEvent.LastUpdatedOn == null) db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
                    else db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, submissionEmailEvent.LastUpdatedOn);
            
            if (submissionEmailEvent.LastUpdatedBy == null) db.AddInParameter(command, "lastUpdatedBy", DbType.String);
                else db.AddInParameter(command, "lastUpdatedBy", DbType.String, submissionEmailEvent.LastUpdatedBy);
            
            
            return command;
        }

        /// <summary>
        /// Used by repository error handling to turn a parameter name in a validation message into
        /// the property the message refers to.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                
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
