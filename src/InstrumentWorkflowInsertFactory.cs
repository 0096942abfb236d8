/*
 * Builds the InsertInstrumentWorkflow stored-procedure command from an InstrumentWorkflow and
 * copies the generated ID back afterwards. When a nullable property is null, its parameter is
 * declared without a value; the identifiers are passed directly. The new ID comes back through an
 * output parameter, so SetNewID must run after the command has executed, on the same command
 * object. The mapper turns procedure parameter names into entity property names for validation
 * errors.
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
	internal sealed class InstrumentWorkflowInsertFactory : IInsertFactory<InstrumentWorkflow>
	{
        /// <summary>
        /// Constructs the insert command.
        /// </summary>
        /// <param name="db">The db.</param>
        /// <param name="instrumentWorkflow">The InstrumentWorkflow entity.</param>
        public DbCommand ConstructInsertCommand(Database db, InstrumentWorkflow instrumentWorkflow)
        {
            DbCommand command = db.GetStoredProcCommand("InsertInstrumentWorkflow");
            // The overload without a value declares the parameter with its type but assigns
            // nothing; every null nullable property below takes this path.
            if (instrumentWorkflow.Active == null)
                db.AddInParameter(command, "active", DbType.Boolean);
            else
                db.AddInParameter(command, "active", DbType.Boolean, instrumentWorkflow.Active);
            // Strings are checked only against null, so an empty string is sent as a value.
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
            // An output parameter lets the procedure hand back the new ID, which SetNewID reads.
            db.AddOutParameter(command, "instrumentWorkFlowID", DbType.Int32, instrumentWorkflow.InstrumentWorkFlowID);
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
        /// Sets the new ID.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="command">The command.</param>
        /// <param name="instrumentWorkflow">The InstrumentWorkflow entity.</param>
        public void SetNewID(Database db, DbCommand command, InstrumentWorkflow instrumentWorkflow)
        {
            // Read after execution; if the procedure left the output null, unboxing DBNull to int
            // throws InvalidCastException and the entity keeps its previous ID.
            int instrumentWorkFlowIDField = (int)db.GetParameterValue(command, "instrumentWorkFlowID");
            instrumentWorkflow.InstrumentWorkFlowID = instrumentWorkFlowIDField;
        }
        /// <summary>
        /// Maps camelCase parameter names to the entity's PascalCase property names, for example
        /// "createdOn" to "CreatedOn". The output parameter instrumentWorkFlowID has no case here,
        /// so a validation error that names it reaches the default and throws ArgumentException.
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
                case "instrumentWorkflowManagerID":
                    return "InstrumentWorkflowManagerID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, Array.Empty<object>()), dbParameter);
            }
        }
    }
}
