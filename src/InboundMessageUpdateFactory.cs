/*
 * Converts an InboundMessage into a call to the UpdateInboundMessage stored procedure and converts
 * that procedure's parameter names back into property names. ConstructUpdateCommand adds eighteen
 * input parameters, one for each property. For fifteen of them a null property adds the parameter
 * with only its name and type, while inboundMessageID, locationID and active are passed exactly as
 * they are. MapDbParameterToBusinessEntityProperty recognises the same eighteen names, so when the
 * database reports an error against any of these parameters, the error can be linked to a
 * property. The command is built and returned here without being run.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;
using System.Data.Common;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class constructs an UpdateCommand for InboundMessage objects.
    /// </summary>
    internal class InboundMessageUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InboundMessage>
    {
        #region Constructors
        /// <summary>
        /// The constructor for the InboundMessageUpdateFactory class.
        /// </summary>
        public InboundMessageUpdateFactory()
        {
        }
        #endregion

        #region ConstructUpdateCommand method
		/// <summary>
        /// Interface IUpdateFactory member.
        /// This method constructs the update command.
        /// </summary>
		/// <param name="db">The Database being used for this update.</param>
        /// <param name="inboundMessage">The InboundMessage to be updated.</param>
        /// <returns>A constructed DbCommand object.</returns>
        public DbCommand ConstructUpdateCommand(Database db, InboundMessage inboundMessage)
        {
            // Construct and initialise the InboundMessageUpdate SPROC
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateInboundMessage");

            // inboundMessageID
            db.AddInParameter(dbCommand, "inboundMessageID", DbType.Int64, inboundMessage.InboundMessageID);


            // messageXML
            if (inboundMessage.MessageXML == null)
            {
                // A null MessageXML uses the overload that takes no value, so the parameter is
                // still declared as a string and the procedure gets the same parameter list
                // whether or not the text is present.
                db.AddInParameter(dbCommand, "messageXML", DbType.String);
            }
            else
            {
                // With a value present, the XML text is sent as an ordinary string parameter.
                db.AddInParameter(dbCommand, "messageXML", DbType.String, inboundMessage.MessageXML);
            }
            
            // sourceSystem
            if (inboundMessage.SourceSystem == null)
            {
                // SourceSystem follows the same rule: the parameter is always declared, and only
                // whether it carries a value depends on the property.
                db.AddInParameter(dbCommand, "sourceSystem", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "sourceSystem", DbType.String, inboundMessage.SourceSystem);
            }
            
            // destinationSystem
            if (inboundMessage.DestinationSystem == null)
            {
                // DestinationSystem is handled in the same way as SourceSystem.
                db.AddInParameter(dbCommand, "destinationSystem", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "destinationSystem", DbType.String, inboundMessage.DestinationSystem);
            }
            
            // jobID
            if (inboundMessage.JobID == null)
            {
				// JobID is compared with null, so it may be empty; in that case the parameter is
				// still declared as a 64-bit integer without a value.
				db.AddInParameter(dbCommand, "jobID", DbType.Int64);
            }
            else
            {
                // When JobID has a value, it is sent as a 64-bit integer.
                db.AddInParameter(dbCommand, "jobID", DbType.Int64, inboundMessage.JobID);
            }
            
            // keyID
            if (inboundMessage.KeyID == null)
            {
				// KeyID uses the same 64-bit, value-or-no-value pattern as JobID.
				db.AddInParameter(dbCommand, "keyID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "keyID", DbType.Int64, inboundMessage.KeyID);
            }
            
            // messageType
            if (inboundMessage.MessageType == null)
            {
                db.AddInParameter(dbCommand, "messageType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "messageType", DbType.String, inboundMessage.MessageType);
            }
            
            // flags
            if (inboundMessage.Flags == null)
            {
				// Flags is declared as a 32-bit integer whether or not the message has flags set.
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, inboundMessage.Flags);
            }
            
            // sequence
            if (inboundMessage.Sequence == null)
            {
				// Sequence is a 64-bit parameter, while priority below is 32-bit, so a value wider
				// than 32 bits fits only in this one.
				db.AddInParameter(dbCommand, "sequence", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "sequence", DbType.Int64, inboundMessage.Sequence);
            }
            
            // priority
            if (inboundMessage.Priority == null)
            {
				db.AddInParameter(dbCommand, "priority", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "priority", DbType.Int32, inboundMessage.Priority);
            }
            
            // isProcessed
            if (inboundMessage.IsProcessed == null)
            {
				// IsProcessed is declared as a boolean even when it is unset, so an empty value
				// reaches the procedure as a typed parameter.
				db.AddInParameter(dbCommand, "isProcessed", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(dbCommand, "isProcessed", DbType.Boolean, inboundMessage.IsProcessed);
            }

            // errorDescription
            if (inboundMessage.ErrorDescription == null)
            {
                // ErrorDescription can be null and still produces a declared string parameter.
                db.AddInParameter(dbCommand, "errorDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "errorDescription", DbType.String, inboundMessage.ErrorDescription);
            }


            // locationID
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, inboundMessage.LocationID);

            
            // active
            db.AddInParameter(dbCommand, "active", DbType.Boolean, inboundMessage.Active);
            
            // createdOn
            if (inboundMessage.CreatedOn == null)
            {
				// CreatedOn without a value still adds a DateTime parameter; the audit fields that
				// follow use the same rule.
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, inboundMessage.CreatedOn);
            }
            
            // createdBy
            if (inboundMessage.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, inboundMessage.CreatedBy);
            }
            
            // lastUpdatedOn
            if (inboundMessage.LastUpdatedOn == null)
            {
				// LastUpdatedOn is declared as DateTime whether or not it holds a value.
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, inboundMessage.LastUpdatedOn);
            }
            
            // lastUpdatedBy
            if (inboundMessage.LastUpdatedBy == null)
            {
                // LastUpdatedBy is the last parameter added, which brings the total of input
                // parameters to eighteen.
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, inboundMessage.LastUpdatedBy);
            }


            // The finished command goes back to the caller unexecuted, so the caller is
            // responsible for running it and for its connection.
            return dbCommand;
        }

        #endregion

        #region MapDbParameterToBuisinessEntityProperty
        /// <summary>
        /// Interface member IDbToBusinessEntityNameMapper.
        /// This maps database parameters to businesss entity properties.
        /// Used for error handling to map where errors occur so the calling code
        /// can match up the field that had the error to the UI.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The name of the business entity object</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive and uses the camelCase names registered above, so a name
            // added to the command has to be added here as well or errors reported for it fall
            // through to the default.
            switch (dbParameter)
            {
                // Each case turns a parameter name into the property it was filled from; for
                // example, "inboundMessageID" becomes "InboundMessageID".
                case "inboundMessageID":
                    return "InboundMessageID";
                case "messageXML":
                    return "MessageXML";
                case "sourceSystem":
                    return "SourceSystem";
                case "destinationSystem":
                    return "DestinationSystem";
                case "jobID":
                    return "JobID";
                case "keyID":
                    return "KeyID";
                case "messageType":
                    return "MessageType";
                case "flags":
                    return "Flags";
                case "sequence":
                    return "Sequence";
                case "priority":
                    return "Priority";
                // A validation error raised against isProcessed comes back as IsProcessed, which
                // callers can match to the field shown to the user.
                case "isProcessed":
                    return "IsProcessed";
                case "errorDescription":
                    return "ErrorDescription";
                case "locationID":
                    return "LocationID";
                case "active":
                    return "Active";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                default:
                    // Any name not listed, including null or a name differing only in case, throws
                    // ArgumentException with the unknown name given as the parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
	}
}
