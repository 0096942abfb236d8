//#region Namespaces

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

//#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the update command for a SorbyIntegrationService, which is a different entity from
    /// SorbyIntegration, through the UpdateSorbyIntegrationService stored procedure. It also maps
    /// the command's twenty-two parameter names back to property names.
    /// </summary>
    internal class SorbyIntegrationServiceUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SorbyIntegrationService>
    {
        public SorbyIntegrationServiceUpdateFactory()
        {
        }

        /// <summary>
        /// Adds all twenty-two parameters on every call, whatever the entity holds, so the
        /// procedure always receives the full set. Four values are bound directly
        /// (sorbyIntegrationServiceID, sourceSystemID, locationID, active). Each of the other
        /// eighteen uses the AddInParameter overload without a value when its property is null, and
        /// the overload with the value otherwise. The command is returned unexecuted.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, SorbyIntegrationService sorbyIntegrationService)
        {
            var updateSorbyIntegrationServiceCommand = db.GetStoredProcCommand("UpdateSorbyIntegrationService");
            
            // The key is passed without a null check, like sourceSystemID, locationID and active
            // below.
            db.AddInParameter(updateSorbyIntegrationServiceCommand, "sorbyIntegrationServiceID", DbType.Int64, sorbyIntegrationService.SorbyIntegrationServiceID);

            // When MessageXML is null, the value-less overload is used, so the parameter still
            // exists but receives no value from the entity. The same branch repeats for every
            // nullable property below.
            if (sorbyIntegrationService.MessageXML == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "messageXML", DbType.String);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "messageXML", DbType.String, sorbyIntegrationService.MessageXML);
                        
            db.AddInParameter(updateSorbyIntegrationServiceCommand, "sourceSystemID", DbType.Int64, sorbyIntegrationService.SourceSystemID);

            if (sorbyIntegrationService.DestinationSystem == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "destinationSystem", DbType.String);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "destinationSystem", DbType.String, sorbyIntegrationService.DestinationSystem);

            // JobID is compared with null, so the property is nullable or reference-typed; when it
            // has a value, it is bound as Int64.
            if (sorbyIntegrationService.JobID == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "jobID", DbType.Int64);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "jobID", DbType.Int64, sorbyIntegrationService.JobID);

            if (sorbyIntegrationService.SourceJobID == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "sourceJobID", DbType.String);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "sourceJobID", DbType.String, sorbyIntegrationService.SourceJobID);

            if (sorbyIntegrationService.MessageType == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "messageType", DbType.String);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "messageType", DbType.String, sorbyIntegrationService.MessageType);

            if (sorbyIntegrationService.Action == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "action", DbType.String);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "action", DbType.String, sorbyIntegrationService.Action);

            // Flags and MaxRetry are bound as Int32 and IsProcessed as Boolean, each with a value
            // only when non-null.
            if (sorbyIntegrationService.Flags == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "flags", DbType.Int32);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "flags", DbType.Int32, sorbyIntegrationService.Flags);

            if (sorbyIntegrationService.IsProcessed == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "isProcessed", DbType.Boolean);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "isProcessed", DbType.Boolean, sorbyIntegrationService.IsProcessed);

            if (sorbyIntegrationService.ErrorDescription == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "errorDescription", DbType.String);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "errorDescription", DbType.String, sorbyIntegrationService.ErrorDescription);

            // LocationID and Active skip the null branch their neighbours use and are always bound
            // with the entity's value.
            db.AddInParameter(updateSorbyIntegrationServiceCommand, "locationID", DbType.Int32, sorbyIntegrationService.LocationID);

            db.AddInParameter(updateSorbyIntegrationServiceCommand, "active", DbType.Boolean, sorbyIntegrationService.Active);

            // All four DateTime parameters (receivedOn, processedOn, createdOn, lastUpdatedOn)
            // follow the same null branch; no timestamp is filled in here when one is null.
            if (sorbyIntegrationService.ReceivedOn == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "receivedOn", DbType.DateTime);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "receivedOn", DbType.DateTime, sorbyIntegrationService.ReceivedOn);

            if (sorbyIntegrationService.ReceivedBy == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "receivedBy", DbType.String);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "receivedBy", DbType.String, sorbyIntegrationService.ReceivedBy);

            if (sorbyIntegrationService.ProcessedOn == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "processedOn", DbType.DateTime);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "processedOn", DbType.DateTime, sorbyIntegrationService.ProcessedOn);

            if (sorbyIntegrationService.ProcessedBy == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "processedBy", DbType.String);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "processedBy", DbType.String, sorbyIntegrationService.ProcessedBy);

            if (sorbyIntegrationService.CreatedOn == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "createdOn", DbType.DateTime, sorbyIntegrationService.CreatedOn);

            if (sorbyIntegrationService.CreatedBy == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "createdBy", DbType.String);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "createdBy", DbType.String, sorbyIntegrationService.CreatedBy);

            if (sorbyIntegrationService.LastUpdatedOn == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "lastUpdatedOn", DbType.DateTime, sorbyIntegrationService.LastUpdatedOn);

            if (sorbyIntegrationService.LastUpdatedBy == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "lastUpdatedBy", DbType.String, sorbyIntegrationService.LastUpdatedBy);

            // maxRetry is added last here but listed earlier in the mapper; the order of the
            // mapper's cases has no effect on the command.
            if (sorbyIntegrationService.MaxRetry == null)
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "maxRetry", DbType.Int32);
            else
                db.AddInParameter(updateSorbyIntegrationServiceCommand, "maxRetry", DbType.Int32, sorbyIntegrationService.MaxRetry);

            return updateSorbyIntegrationServiceCommand;
        }

        /// <summary>
        /// Translates each of the twenty-two lower-camel parameter names added in
        /// ConstructUpdateCommand to its PascalCase property, for example "lastUpdatedBy" to
        /// "LastUpdatedBy". Matching is case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "sorbyIntegrationServiceID": return "SorbyIntegrationServiceID";
                case "messageXML": return "MessageXML";
                case "sourceSystemID": return "SourceSystemID";
                case "destinationSystem": return "DestinationSystem";
                case "jobID": return "JobID";
                case "sourceJobID": return "SourceJobID";
                case "messageType": return "MessageType";
                case "action": return "Action";
                case "flags": return "Flags";
                case "isProcessed": return "IsProcessed";
                case "errorDescription": return "ErrorDescription";
                case "locationID": return "LocationID";
                case "active": return "Active";
                case "maxRetry": return "MaxRetry";
                case "receivedOn": return "ReceivedOn";
                case "receivedBy": return "ReceivedBy";
                case "processedOn": return "ProcessedOn";
                case "processedBy": return "ProcessedBy";
                case "createdOn": return "CreatedOn";
                case "createdBy": return "CreatedBy";
                case "lastUpdatedOn": return "LastUpdatedOn";
                case "lastUpdatedBy": return "LastUpdatedBy";
            }
            // Any name not added by ConstructUpdateCommand, including null, throws with that name
            // as ParamName and the GenericResources.InvalidParameterName text as the message.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
