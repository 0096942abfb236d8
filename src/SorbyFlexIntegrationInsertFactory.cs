/*
 * Builds the stored-procedure command that inserts a SorbyFlexIntegration, reads back the key the
 * database generates, and turns procedure parameter names into entity property names for error
 * reports. ConstructInsertCommand declares every input parameter plus one output parameter for the
 * new ID. SetNewID then reads that output, so it needs the same command after it has run. The
 * repository's Add hands this factory both to the base Add and to HandleSqlException.
 * HandleSqlException uses the name mapping when a procedure raises a "parameter:message"
 * validation error, so the exception can name the entity property.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Contains the method used to construct the insert statement.
    /// IDbToBusinessEntityNameMapper provides the mapping from the database parameter
    /// to the business entity property. 
    /// </summary>
    internal sealed class SorbyFlexIntegrationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SorbyFlexIntegration>
    {
    	#region Public Methods

        /// <summary>
        /// Constructs the SorbyFlexIntegration insert command.
        /// </summary>
        /// <param name="sorbyFlexIntegration">SorbyFlexIntegration to insert</param>
        /// <returns>Insert command</returns>
        public DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db,  SorbyFlexIntegration sorbyFlexIntegration)
        {
            // Only the procedure name is set here; running the command and opening the connection
            // are left to whoever receives it.
            var cmd = db.GetStoredProcCommand("InsertSorbyFlexIntegration");

            // LocationID and SourceSystemID are added without a null check, so their values reach
            // the procedure exactly as the entity holds them.
            db.AddInParameter(cmd, "locationID", DbType.Int32, sorbyFlexIntegration.LocationID);
            db.AddInParameter(cmd, "sourceSystemID", DbType.Int64, sorbyFlexIntegration.SourceSystemID);
            // For each optional field, the parameter is declared in both branches and only the
            // value differs. The procedure therefore always gets the full parameter list, and a
            // null property becomes a parameter with no value rather than a missing argument.
            if(sorbyFlexIntegration.Object_Type != null)
                db.AddInParameter(cmd, "object_Type", DbType.String, sorbyFlexIntegration.Object_Type);
            else
                db.AddInParameter(cmd, "object_Type", DbType.String);

            // The order in which parameters are added does not matter to the procedure call,
            // because each one is bound by name.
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
            // IsIntegrated, RecordID, Flags and the date fields follow the same pattern. Each
            // keeps its DbType even without a value; for example, a null Flags is still sent as an
            // Int32 parameter with no value.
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
            // ObjectXML is sent as an ordinary string parameter; nothing here checks that its
            // content is well-formed XML.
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
            // The audit fields, CreatedOn through LastUpdatedBy, are taken from the entity as
            // given; this method does not fill in times or users itself.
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

            // RetryCounter, like LocationID, is added unconditionally after the optional fields.
            db.AddInParameter(cmd, "retryCounter", DbType.Int32, sorbyFlexIntegration.RetryCounter);

            // The output parameter is sized 8, the byte width of an Int64. The procedure writes
            // the new key into it, and SetNewID reads it after execution.
            db.AddOutParameter(cmd, "sorbyFlexIntegrationID", DbType.Int64, 8);

            // The command is returned unexecuted; the entity's ID stays unchanged until SetNewID
            // is called on the executed command.
            return (cmd);
        }

        /// <summary>
        /// Sets the new ID from database on the business entity.
        /// </summary>
        /// <param name="db">The refreshed database object.</param>
        /// <param name="command">DbCommand that was executed.</param>
        /// <param name="sorbyFlexIntegration">The business entity to be updated with a new value.</param>
        public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand command, SorbyFlexIntegration sorbyFlexIntegration)
        {
            // The Int64 unboxing cast requires the procedure to have assigned the output. A DBNull
            // left in it would throw InvalidCastException instead of setting the ID.
            sorbyFlexIntegration.SorbyFlexIntegrationID = ((Int64)(db.GetParameterValue(command, "SorbyFlexIntegrationID")));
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
            // Matching is exact and case-sensitive: "flags" maps to "Flags", but "Flags" or
            // "@flags" falls through to the default branch. For example, the error text
            // "recordID:not found" is split by HandleSqlException into "recordID" and "not found",
            // and this method returns "RecordID" for the validation exception.
            switch (dbParameter)
            {
                // The output key has an entry too, so a validation error raised against the new ID
                // still maps to an entity property.
                case "sorbyFlexIntegrationID":
                    return ("SorbyFlexIntegrationID");
                case "locationID":
                    return ("LocationID");
                case "sourceSystemID":
                    return ("SourceSystemID");
                // The underscore names are kept as they are on both sides: only the first letter
                // changes case.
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
                    // An unknown name throws ArgumentException with the name as ParamName. When
                    // called from HandleSqlException, this ArgumentException is what propagates,
                    // so each parameter a procedure may name in a validation error needs a case
                    // above.
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
