/*
 * Builds the UpdateWorkflowNodeLabel stored-procedure command from a WorkflowNodeLabel. It also
 * maps the procedure's parameter names back to entity property names for error reporting. The
 * repository's Save passes this factory and the entity to the base repository, and on a
 * SqlException passes the same factory to its error handler. The parameters match the insert
 * factory's, except that the label ID goes in as an input naming the row to change, and no ID is
 * read back.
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

    internal class WorkflowNodeLabelUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WorkflowNodeLabel>
    {
        /// <summary>
        /// The current value of every column is sent, not only the changed ones. A null property is
        /// sent as a parameter with no value rather than being left out.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, WorkflowNodeLabel workflowNodeLabel)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateWorkflowNodeLabel");

            // The ID is added without a null check, because it identifies which row to update.
            db.AddInParameter(dbCommand, "workflowNodeLabelID", DbType.Int32, workflowNodeLabel.WorkflowNodeLabelID);

            // Each nullable field follows the same pattern: no value when null, the value
            // otherwise. Example: Flags 4 adds "flags" = 4, while Flags null adds "flags" with no
            // value.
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

            // LocationID is added directly, with no null branch.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, workflowNodeLabel.LocationID);

            if (workflowNodeLabel.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, workflowNodeLabel.CreatedBy);
            }

            // Audit values, including CreatedOn, are passed through as the entity holds them; this
            // factory sets no timestamps of its own.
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

            return dbCommand;
        }

        /// <summary>
        /// The case labels must stay in step with the parameter names above. An unmapped name, or
        /// one spelled with different case, throws ArgumentException.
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
