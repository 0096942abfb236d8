/*
 * Builds the stored-procedure command that inserts an InboundMessage, adding one input parameter
 * per entity property and an output parameter for the generated ID, and copies that ID back onto
 * the entity. ConstructInsertCommand comes first and the command must be executed before SetNewID,
 * because the output value exists only after execution. The name mapper translates the camel-case
 * parameter names to entity properties.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
	using System;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System.Data.Common;
	using System.Data;

	internal sealed class InboundMessageInsertFactory: IDbToBusinessEntityNameMapper, IInsertFactory<InboundMessage> {
		/// <summary>
		/// The entity's own InboundMessageID is never sent. The ID comes back only through the
		/// output parameter added at the end.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, InboundMessage inboundMessage) {
			DbCommand command = db.GetStoredProcCommand("InsertInboundMessage");
			// For each checked property, null adds the parameter with no value and any other value
			// is passed as given. Every parameter is therefore present in the command whether or
			// not it is set.
			if (inboundMessage.MessageXML == null)
				db.AddInParameter(command, "messageXML", DbType.String);
			else
				db.AddInParameter(command, "messageXML", DbType.String, inboundMessage.MessageXML);
			if (inboundMessage.SourceSystem == null)
				db.AddInParameter(command, "sourceSystem", DbType.String);
			else
				db.AddInParameter(command, "sourceSystem", DbType.String, inboundMessage.SourceSystem);
			if (inboundMessage.DestinationSystem == null)
				db.AddInParameter(command, "destinationSystem", DbType.String);
			else
				db.AddInParameter(command, "destinationSystem", DbType.String, inboundMessage.DestinationSystem);
			if (inboundMessage.JobID == null)
				db.AddInParameter(command, "jobID", DbType.Int64);
			else
				db.AddInParameter(command, "jobID", DbType.Int64, inboundMessage.JobID);
			if (inboundMessage.KeyID == null)
				db.AddInParameter(command, "keyID", DbType.Int64);
			else
				db.AddInParameter(command, "keyID", DbType.Int64, inboundMessage.KeyID);
			if (inboundMessage.MessageType == null)
				db.AddInParameter(command, "messageType", DbType.String);
			else
				db.AddInParameter(command, "messageType", DbType.String, inboundMessage.MessageType);
			if (inboundMessage.Flags == null)
				db.AddInParameter(command, "flags", DbType.Int32);
			else
				db.AddInParameter(command, "flags", DbType.Int32, inboundMessage.Flags);
			if (inboundMessage.Sequence == null)
				db.AddInParameter(command, "sequence", DbType.Int64);
			else
				db.AddInParameter(command, "sequence", DbType.Int64, inboundMessage.Sequence);
			if (inboundMessage.Priority == null)
				db.AddInParameter(command, "priority", DbType.Int32);
			else
				db.AddInParameter(command, "priority", DbType.Int32, inboundMessage.Priority);
			if (inboundMessage.IsProcessed == null)
				db.AddInParameter(command, "isProcessed", DbType.Boolean);
			else
				db.AddInParameter(command, "isProcessed", DbType.Boolean, inboundMessage.IsProcessed);
			if (inboundMessage.ErrorDescription == null)
				db.AddInParameter(command, "errorDescription", DbType.String);
			else
				db.AddInParameter(command, "errorDescription", DbType.String, inboundMessage.ErrorDescription);
			// LocationID and Active skip the null branch and are always passed directly as their
			// current values.
			db.AddInParameter(command, "locationID", DbType.Int32, inboundMessage.LocationID);
			db.AddInParameter(command, "active", DbType.Boolean, inboundMessage.Active);
			// The remaining audit fields follow the same pattern: a null CreatedOn adds
			// "createdOn" with no value instead of omitting it.
			if (inboundMessage.CreatedOn == null)
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", DbType.DateTime, inboundMessage.CreatedOn);
			if (inboundMessage.CreatedBy == null)
				db.AddInParameter(command, "createdBy", DbType.String);
			else
				db.AddInParameter(command, "createdBy", DbType.String, inboundMessage.CreatedBy);
			if (inboundMessage.LastUpdatedOn == null)
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, inboundMessage.LastUpdatedOn);
			if (inboundMessage.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, inboundMessage.LastUpdatedBy);
			// The output parameter is 64-bit, with a size of 8 matching its eight bytes. Its value
			// is filled in only when the command executes.
			db.AddOutParameter(command, "inboundMessageID", DbType.Int64, 8);
			return command;
		}

		/// <summary>
		/// Call this only after the command from ConstructInsertCommand has been executed. It reads
		/// the output value and overwrites the entity's InboundMessageID with it.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, InboundMessage inboundMessage) {
			// The cast unboxes to long, so it succeeds only when the parameter holds a 64-bit
			// integer. DBNull or a null value makes it throw.
			long newValue = (long)db.GetParameterValue(command, "InboundMessageID");
			inboundMessage.InboundMessageID = newValue;
		}
		/// <summary>
		/// This covers all eighteen parameter names added above, including the output ID. Matching
		/// is case-sensitive, so "messageXML" maps to "MessageXML", while "MessageXML" matches no
		/// case and throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
			switch (dbParameter) {
				case "inboundMessageID": return "InboundMessageID";
				case "messageXML": return "MessageXML";
				case "sourceSystem": return "SourceSystem";
				case "destinationSystem": return "DestinationSystem";
				case "jobID": return "JobID";
				case "keyID": return "KeyID";
				case "messageType": return "MessageType";
				case "flags": return "Flags";
				case "sequence": return "Sequence";
				case "priority": return "Priority";
				case "isProcessed": return "IsProcessed";
				case "errorDescription": return "ErrorDescription";
				case "locationID": return "LocationID";
				case "active": return "Active";
				case "createdOn": return "CreatedOn";
				case "createdBy": return "CreatedBy";
				case "lastUpdatedOn": return "LastUpdatedOn";
				case "lastUpdatedBy": return "LastUpdatedBy";
			}
			// Any unlisted name throws an ArgumentException whose parameter name is the unmatched
			// string.
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
