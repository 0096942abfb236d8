/*
 * Builds the stored-procedure command that updates an existing SorbyFlexIntegration row, and maps
 * procedure parameter names back to entity property names for validation errors. The command
 * carries the entity's key as an input, followed by every data field. It uses the same names,
 * types and null handling as the insert command, but has no output parameter, because the key
 * already exists. The repository's Save passes this factory to the base Save and, when a
 * SqlException occurs, to HandleSqlException, which uses the mapping to name the failing property.
 */
using System;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Contains the method used to construct the update statement.
    /// IDbToBusinessEntityNameMapper provides the mapping from the database parameter
    /// to the business entity property. 
    /// </summary>
    internal class SorbyFlexIntegrationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SorbyFlexIntegration>
    {
    	#region Public Methods

        /// <summary>
        /// Constructs the SorbyFlexIntegration update command.
        /// </summary>
        /// <param name="sorbyFlexIntegration">SorbyFlexIntegration to update</param>
        /// <returns>Update command</returns>
        public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, SorbyFlexIntegration sorbyFlexIntegration)
        {
            // The command comes back unexecuted; executing it, and any concurrency or validation
            // error the procedure raises, are handled by the caller.
            var cmd = db.GetStoredProcCommand("UpdateSorbyFlexIntegration");

            // The key is sent as a plain input to identify which row changes. It is not
            // null-checked, so the procedure receives whatever ID the entity currently holds.
            db.AddInParameter(cmd, "sorbyFlexIntegrationID", DbType.Int64, sorbyFlexIntegration.SorbyFlexIntegrationID);
            // LocationID and SourceSystemID are passed straight through, unlike the optional
            // fields below, which are checked for null.
            db.AddInParameter(cmd, "locationID", DbType.Int32, sorbyFlexIntegration.LocationID);
            db.AddInParameter(cmd, "sourceSystemID", DbType.Int64, sorbyFlexIntegration.SourceSystemID);
            // Both branches declare the parameter, so the procedure always receives its full list;
            // a null property is sent as a typed parameter with no value.
            if(sorbyFlexIntegration.Object_Type != null)
                db.AddInParameter(cmd, "object_Type", DbType.String, sorbyFlexIntegration.Object_Type);
            else
                db.AddInParameter(cmd, "object_Type", DbType.String);

            if(sorbyFlexIntegration.Object_Action != null)
                db.AddInParameter(cmd, "object_Action", DbType.String, sorbyFlexIntegration.Object_Action);
            else
                db.AddInParameter(cmd, "object_Action", DbType.String);

            if(sorbyFlexIntegration.Object_Key != null)
                db.AddInParameter(cmd, "object_Key", DbType.String, sorbyFlexIntegration.Object_Key);
            else
                db.AddInParameter(cmd, "object_Key", DbType.String);
            if(sorbyFlexIntegration.DestinationSystem != null)
                db.AddInParameter(cmd, "destinationSystem", DbType.String, sorbyFlexIntegration.DestinationSystem);
            else
                db.AddInParameter(cmd, "destinationSystem", DbType.String);
            if(sorbyFlexIntegration.MessageType != null)
                db.AddInParameter(cmd, "messageType", DbType.String, sorbyFlexIntegration.MessageType);
            else
                db.AddInParameter(cmd, "messageType", DbType.String);
            // The nullable flag, ID, integer and date fields use the same check, so each keeps its
            // DbType even when empty; for example, a null RecordID is still an Int64 parameter.
            if(sorbyFlexIntegration.IsIntegrated != null)
                db.AddInParameter(cmd, "isIntegrated", DbType.Boolean, sorbyFlexIntegration.IsIntegrated);
            else
                db.AddInParameter(cmd, "isIntegrated", DbType.Boolean);
            if(sorbyFlexIntegration.RecordID != null)
                db.AddInParameter(cmd, "recordID", DbType.Int64, sorbyFlexIntegration.RecordID);
            else
                db.AddInParameter(cmd, "recordID", DbType.Int64);
            if(sorbyFlexIntegration.Flags != null)
                db.AddInParameter(cmd, "flags", DbType.Int32, sorbyFlexIntegration.Flags);
            else
                db.AddInParameter(cmd, "flags", DbType.Int32);
            // ObjectXML is passed as an ordinary string; no XML validation happens here.
            if(sorbyFlexIntegration.ObjectXML != null)
                db.AddInParameter(cmd, "objectXML", DbType.String, sorbyFlexIntegration.ObjectXML);
            else
                db.AddInParameter(cmd, "objectXML", DbType.String);
            if(sorbyFlexIntegration.ResponseMessage != null)
                db.AddInParameter(cmd, "responseMessage", DbType.String, sorbyFlexIntegration.ResponseMessage);
            else
                db.AddInParameter(cmd, "responseMessage", DbType.String);
            if(sorbyFlexIntegration.ProcessedOn != null)
                db.AddInParameter(cmd, "processedOn", DbType.DateTime, sorbyFlexIntegration.ProcessedOn);
            else
                db.AddInParameter(cmd, "processedOn", DbType.DateTime);
            if(sorbyFlexIntegration.ProcessedBy != null)
                db.AddInParameter(cmd, "processedBy", DbType.String, sorbyFlexIntegration.ProcessedBy);
            else
                db.AddInParameter(cmd, "processedBy", DbType.String);
            // CreatedOn and CreatedBy are sent on update as well, with the entity's current
            // values, so the procedure receives the full audit set along with the last-updated
            // pair.
            if(sorbyFlexIntegration.CreatedOn != null)
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, sorbyFlexIntegration.CreatedOn);
            else
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            if(sorbyFlexIntegration.CreatedBy != null)
                db.AddInParameter(cmd, "createdBy", DbType.String, sorbyFlexIntegration.CreatedBy);
            else
                db.AddInParameter(cmd, "createdBy", DbType.String);
            if(sorbyFlexIntegration.LastUpdatedOn != null)
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, sorbyFlexIntegration.LastUpdatedOn);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            if(sorbyFlexIntegration.LastUpdatedBy != null)
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, sorbyFlexIntegration.LastUpdatedBy);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);

            // RetryCounter is sent unconditionally, as on insert.
            db.AddInParameter(cmd, "retryCounter", DbType.Int32, sorbyFlexIntegration.RetryCounter);

            // Unlike the insert command, no output parameter is declared, so nothing needs to be
            // read back from this command after it runs.
            return (cmd);
        }


        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Translates the following database parameters
        /// to business entity parameters:
        /// 
        /// {sorbyFlexIntegrationID} = SorbyFlexIntegrationID
        /// {locationID} = LocationID
        /// {sourceSystemID} = SourceSystemID
        /// {object_Type} = Object_Type
        /// {object_Action} = Object_Action
        /// {object_Key} = Object_Key
        /// {destinationSystem} = DestinationSystem
        /// {messageType} = MessageType
        /// {isIntegrated} = IsIntegrated
        /// {recordID} = RecordID
        /// {flags} = Flags
        /// {objectXML} = ObjectXML
        /// {responseMessage} = ResponseMessage
        /// {processedOn} = ProcessedOn
        /// {processedBy} = ProcessedBy
        /// {createdOn} = CreatedOn
        /// {createdBy} = CreatedBy
        /// {lastUpdatedOn} = LastUpdatedOn
        /// {lastUpdatedBy} = LastUpdatedBy
        /// {retryCounter} = RetryCounter
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The lookup is exact and case-sensitive. For example, if the procedure raises
            // "object_Key:duplicate", HandleSqlException passes "object_Key", gets back
            // "Object_Key", and reports "duplicate" against that property.
            switch (dbParameter)
            {
                // The key has an entry, so an error raised against the row's ID maps to
                // SorbyFlexIntegrationID.
                case "sorbyFlexIntegrationID":
                    return ("SorbyFlexIntegrationID");
                case "locationID":
                    return ("LocationID");
                case "sourceSystemID":
                    return ("SourceSystemID");
                case "object_Type":
                    return ("Object_Type");
                case "object_Action":
                    return ("Object_Action");
                case "object_Key":
                    return ("Object_Key");
                case "destinationSystem":
                    return ("DestinationSystem");
                case "messageType":
                    return ("MessageType");
                case "isIntegrated":
                    return ("IsIntegrated");
                case "recordID":
                    return ("RecordID");
                case "flags":
                    return ("Flags");
                case "objectXML":
                    return ("ObjectXML");
                case "responseMessage":
                    return ("ResponseMessage");
                case "processedOn":
                    return ("ProcessedOn");
                case "processedBy":
                    return ("ProcessedBy");
                case "createdOn":
                    return ("CreatedOn");
                case "createdBy":
                    return ("CreatedBy");
                case "lastUpdatedOn":
                    return ("LastUpdatedOn");
                case "lastUpdatedBy":
                    return ("LastUpdatedBy");
                case "retryCounter":
                    return ("RetryCounter");
                default:
                    // Any name without a case throws ArgumentException carrying that name. When
                    // reached from HandleSqlException, this exception surfaces instead of a
                    // validation exception, so each parameter the procedure can name in an error
                    // needs a case here.
                    throw new ArgumentException(
                    	string.Format(System.Globalization.CultureInfo.CurrentCulture,
                    	GenericResources.InvalidParameterName), dbParameter);
            }
         }

        #endregion
    }
}
