/*
 * Builds the InsertWorkflowNodeLabel stored-procedure command from a WorkflowNodeLabel and reads
 * the generated ID back after execution. It also maps parameter names to property names for error
 * reporting. The repository's Add passes this factory and the entity to the base repository.
 * SetNewID only makes sense once the command has run, because it reads the output parameter that
 * the command fills.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class WorkflowNodeLabelInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WorkflowNodeLabel>
    {
        /// <summary>
        /// Each optional value goes through the same branch: when null, the parameter is added with
        /// only a name and type; otherwise it is added with its value. Either way the parameter is
        /// always present, so the procedure sees the full list.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, WorkflowNodeLabel workflowNodeLabel)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertWorkflowNodeLabel");

            // Example: with WorkflowNodeID null, the first branch adds "workflowNodeID" with no
            // value; with WorkflowNodeID 7, the second branch adds 7.
            if (!workflowNodeLabel.WorkflowNodeID.HasValue)
            {
                db.AddInParameter(dbCommand, "workflowNodeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "workflowNodeID", DbType.Int32, workflowNodeLabel.WorkflowNodeID);
            }

            if (!workflowNodeLabel.LabelTypeID.HasValue)
            {
                db.AddInParameter(dbCommand, "labelTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "labelTypeID", DbType.Int32, workflowNodeLabel.LabelTypeID);
            }

            if (workflowNodeLabel.Line1Text == null)
            {
                db.AddInParameter(dbCommand, "line1Text", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "line1Text", DbType.String, workflowNodeLabel.Line1Text);
            }

            if (workflowNodeLabel.Line2Text == null)
            {
                db.AddInParameter(dbCommand, "line2Text", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "line2Text", DbType.String, workflowNodeLabel.Line2Text);
            }

            if (!workflowNodeLabel.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, workflowNodeLabel.Flags);
            }

            // LocationID is added directly, without the null branch used for the fields around it.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, workflowNodeLabel.LocationID);

            if (workflowNodeLabel.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, workflowNodeLabel.CreatedBy);
            }

            // Audit fields are sent as the caller supplied them; this factory fills in no creation
            // or update time of its own.
            if (!workflowNodeLabel.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, workflowNodeLabel.CreatedOn);
            }

            if (workflowNodeLabel.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, workflowNodeLabel.LastUpdatedBy);
            }

            if (!workflowNodeLabel.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, workflowNodeLabel.LastUpdatedOn);
            }

            // Registered as an output parameter so the procedure can return the new ID, which
            // SetNewID later reads.
            db.AddOutParameter(dbCommand, "workflowNodeLabelID", DbType.Int32, workflowNodeLabel.WorkflowNodeLabelID);

            return dbCommand;
        }

        /// <summary>
        /// Must run after the command executes. It casts the output value to int and writes it onto
        /// the same entity passed to Add, so that caller sees the new ID.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, WorkflowNodeLabel workflowNodeLabel)
        {
            workflowNodeLabel.WorkflowNodeLabelID = (int)db.GetParameterValue(command, "WorkflowNodeLabelID");
        }

        /// <summary>
        /// Used when the procedure raises a validation error, and the camelCase names here match
        /// the parameters added above. For instance, "createdBy" maps to "CreatedBy"; any other
        /// name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "workflowNodeLabelID":
                    return "WorkflowNodeLabelID";
                case "workflowNodeID":
                    return "WorkflowNodeID";
                case "labelTypeID":
                    return "LabelTypeID";
                case "line1Text":
                    return "Line1Text";
                case "line2Text":
                    return "Line2Text";
                case "flags":
                    return "Flags";
                case "locationID":
                    return "LocationID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
