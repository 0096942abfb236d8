/*
 * Builds the UpdateInstrumentWorkflow stored-procedure command from an InstrumentWorkflow, with
 * the same parameters and null handling as the insert command, except that the workflow ID is an
 * input that identifies the row to change. The mapper translates procedure parameter names into
 * entity property names when a validation error names one.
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
	internal class InstrumentWorkflowUpdateFactory : IUpdateFactory<InstrumentWorkflow>
	{
        /// <summary>
        /// Constructs the update command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="instrumentWorkflow">The InstrumentWorkflow entity.</param>
        public DbCommand ConstructUpdateCommand(Database db, InstrumentWorkflow instrumentWorkflow)
        {
            DbCommand command = db.GetStoredProcCommand("UpdateInstrumentWorkflow");
            // A null nullable property gets a parameter declared with its type and no value, and a
            // non-null one carries its value.
            if (instrumentWorkflow.Active == null)
                db.AddInParameter(command, "active", DbType.Boolean);
            else
                db.AddInParameter(command, "active", DbType.Boolean, instrumentWorkflow.Active);
            // CreatedBy and CreatedOn are sent on every update as the entity holds them, so a
            // caller that leaves them null sends no value for them.
            if (instrumentWorkflow.CreatedBy == null)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, instrumentWorkflow.CreatedBy);
            if (instrumentWorkflow.CreatedOn == null)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, instrumentWorkflow.CreatedOn);
            // FileParserID, InstrumentID, InstrumentWorkflowManagerID and LocationID are added
            // without a null check.
            db.AddInParameter(command, "fileParserID", DbType.Int32, instrumentWorkflow.FileParserID);
            if (instrumentWorkflow.Flags == null)
                db.AddInParameter(command, "flags", DbType.Int32);
            else
                db.AddInParameter(command, "flags", DbType.Int32, instrumentWorkflow.Flags);
            db.AddInParameter(command, "instrumentID", DbType.Int32, instrumentWorkflow.InstrumentID);
            if (instrumentWorkflow.InstrumentWorkflowDescription == null)
                db.AddInParameter(command, "instrumentWorkflowDescription", DbType.String);
            else
                db.AddInParameter(command, "instrumentWorkflowDescription", DbType.String, instrumentWorkflow.InstrumentWorkflowDescription);
            // The ID is sent as an input value, so the entity must carry the ID of an existing
            // row; the command itself does not check this.
            db.AddInParameter(command, "instrumentWorkFlowID", DbType.Int32, instrumentWorkflow.InstrumentWorkFlowID);
            db.AddInParameter(command, "instrumentWorkflowManagerID", DbType.Int32, instrumentWorkflow.InstrumentWorkflowManagerID);
            if (instrumentWorkflow.LastUpdatedBy == null)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, instrumentWorkflow.LastUpdatedBy);
            if (instrumentWorkflow.LastUpdatedOn == null)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, instrumentWorkflow.LastUpdatedOn);
            db.AddInParameter(command, "locationID", DbType.Int32, instrumentWorkflow.LocationID);
            return command;
        }
        /// <summary>
        /// Maps camelCase names to PascalCase properties, for example "instrumentWorkFlowID" to
        /// "InstrumentWorkFlowID"; unlike the insert mapper it includes the ID, because here the ID
        /// is an input parameter.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "fileParserID":
                    return "FileParserID";
                case "flags":
                    return "Flags";
                case "instrumentID":
                    return "InstrumentID";
                case "instrumentWorkflowDescription":
                    return "InstrumentWorkflowDescription";
                case "instrumentWorkFlowID":
                    return "InstrumentWorkFlowID";
                case "instrumentWorkflowManagerID":
                    return "InstrumentWorkflowManagerID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                default:
                    // Unknown names throw ArgumentException with the resource message and the name
                    // as its parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, Array.Empty<object>()), dbParameter);
            }
        }
    }
}
