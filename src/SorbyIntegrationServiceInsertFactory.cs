/*
 * Builds the insert command for a SorbyIntegrationService, copies the new key from the procedure's
 * output parameter back onto the entity, and maps the procedure's parameter names to entity
 * properties. Most fields are bound through one of two AddInParameter overloads, chosen by whether
 * the value is null. SourceSystemID, LocationID and Active are bound directly without a null
 * check. SetNewID reads the key from the command built here, so it is meaningful only after that
 * command has run.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class SorbyIntegrationServiceInsertFactory : IInsertFactory<SorbyIntegrationService>
	{
        /// <summary>
        /// The entity must not be null. The key itself is not an input; it comes back only through
        /// the output parameter added at the end.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, SorbyIntegrationService sorbyIntegrationService)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertSorbyIntegrationService");

			// A null property takes the overload with no value argument, and a non-null one is
			// passed through as its value. Every null-checked field below follows this same
			// pattern.
			if (sorbyIntegrationService.MessageXML == null)
			{
				db.AddInParameter(dbCommand, "messageXML", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "messageXML", DbType.String, sorbyIntegrationService.MessageXML);
			}

			// Bound without a null check, as are locationID and active further down.
			db.AddInParameter(dbCommand, "sourceSystemID", DbType.Int64, sorbyIntegrationService.SourceSystemID);

			if (sorbyIntegrationService.DestinationSystem == null)
			{
				db.AddInParameter(dbCommand, "destinationSystem", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "destinationSystem", DbType.String, sorbyIntegrationService.DestinationSystem);
			}

			if (sorbyIntegrationService.JobID == null)
			{
				db.AddInParameter(dbCommand, "jobID", DbType.Int64);
			}
			else
			{
				db.AddInParameter(dbCommand, "jobID", DbType.Int64, sorbyIntegrationService.JobID);
			}

			if (sorbyIntegrationService.SourceJobID == null)
			{
				db.AddInParameter(dbCommand, "sourceJobID", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "sourceJobID", DbType.String, sorbyIntegrationService.SourceJobID);
			}

			if (sorbyIntegrationService.MessageType == null)
			{
				db.AddInParameter(dbCommand, "messageType", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "messageType", DbType.String, sorbyIntegrationService.MessageType);
			}

			if (sorbyIntegrationService.Action == null)
			{
				db.AddInParameter(dbCommand, "action", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "action", DbType.String, sorbyIntegrationService.Action);
			}

			if (sorbyIntegrationService.Flags == null)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, sorbyIntegrationService.Flags);
			}

			if (sorbyIntegrationService.IsProcessed == null)
			{
				db.AddInParameter(dbCommand, "isProcessed", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "isProcessed", DbType.Boolean, sorbyIntegrationService.IsProcessed);
			}

			if (sorbyIntegrationService.ErrorDescription == null)
			{
				db.AddInParameter(dbCommand, "errorDescription", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "errorDescription", DbType.String, sorbyIntegrationService.ErrorDescription);
			}

			// locationID and active, like sourceSystemID, always carry the entity's value as it
			// stands.
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, sorbyIntegrationService.LocationID);
			db.AddInParameter(dbCommand, "active", DbType.Boolean, sorbyIntegrationService.Active);

			if (sorbyIntegrationService.ReceivedOn == null)
			{
				db.AddInParameter(dbCommand, "receivedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "receivedOn", DbType.DateTime, sorbyIntegrationService.ReceivedOn);
			}

			if (sorbyIntegrationService.ReceivedBy == null)
			{
				db.AddInParameter(dbCommand, "receivedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "receivedBy", DbType.String, sorbyIntegrationService.ReceivedBy);
			}

			if (sorbyIntegrationService.ProcessedOn == null)
			{
				db.AddInParameter(dbCommand, "processedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "processedOn", DbType.DateTime, sorbyIntegrationService.ProcessedOn);
			}

			if (sorbyIntegrationService.ProcessedBy == null)
			{
				db.AddInParameter(dbCommand, "processedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "processedBy", DbType.String, sorbyIntegrationService.ProcessedBy);
			}

			// Audit fields come from the entity supplied by the caller, using the value-less
			// overload when a field is null.
			if (sorbyIntegrationService.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, sorbyIntegrationService.CreatedOn);
			}

			if (sorbyIntegrationService.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, sorbyIntegrationService.CreatedBy);
			}

			if (sorbyIntegrationService.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, sorbyIntegrationService.LastUpdatedOn);
			}

			if (sorbyIntegrationService.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, sorbyIntegrationService.LastUpdatedBy);
			}

			// maxRetry is the last input, and its name also appears in the mapping below so a
			// validation error on it can be reported against MaxRetry.
			if (sorbyIntegrationService.MaxRetry == null)
			{
				db.AddInParameter(dbCommand, "maxRetry", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "maxRetry", DbType.Int32, sorbyIntegrationService.MaxRetry);
			}

			// Output parameter for the generated key, sized 8 bytes to hold an Int64; it is the
			// only output parameter declared on this command.
			db.AddOutParameter(dbCommand, "sorbyIntegrationServiceID", DbType.Int64, 8);

			return dbCommand;
		}

		/// <summary>
		/// Copies the generated key from the output parameter onto the entity, so it must be called
		/// after the command has executed.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, SorbyIntegrationService sorbyIntegrationService)
		{
			// The direct cast to long unboxes the parameter value, so the procedure must have set
			// the output to a non-null bigint.
			long lastIdentity = (long)db.GetParameterValue(command, "SorbyIntegrationServiceID");
			sorbyIntegrationService.SorbyIntegrationServiceID = lastIdentity;
		}

		/// <summary>
		/// Covers every input parameter plus the output key. Names are matched case-sensitively,
		/// and anything else throws an ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "sorbyIntegrationServiceID":
					return "SorbyIntegrationServiceID";
				case "messageXML":
					return "MessageXML";
				case "sourceSystemID":
					return "SourceSystemID";
				case "destinationSystem":
					return "DestinationSystem";
				case "jobID":
					return "JobID";
				case "sourceJobID":
					return "SourceJobID";
				case "messageType":
					return "MessageType";
				case "action":
					return "Action";
				case "flags":
					return "Flags";
				case "isProcessed":
					return "IsProcessed";
				case "errorDescription":
					return "ErrorDescription";
				case "locationID":
					return "LocationID";
				case "active":
					return "Active";
				case "maxRetry":
					return "MaxRetry";
				case "receivedOn":
					return "ReceivedOn";
				case "receivedBy":
					return "ReceivedBy";
				case "processedOn":
					return "ProcessedOn";
				case "processedBy":
					return "ProcessedBy";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
