/*
 * Builds the UpdateWorkflowNodeAnalysis stored procedure command from an entity, sending the key
 * and every stored field as input parameters. It uses the same parameter names and null handling
 * as the insert factory, but sends the key as an input and adds no output parameter. The mapper
 * translates procedure parameter names back into property names for validation errors.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    /// <summary>
    /// Stateless; the repository creates one per Save call and also uses it as the name mapper.
    /// </summary>
    internal class WorkflowNodeAnalysisUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<WorkflowNodeAnalysis>
    {
        public WorkflowNodeAnalysisUpdateFactory()
        {
        }

        public DbCommand ConstructUpdateCommand(Database db, WorkflowNodeAnalysis workflowNodeAnalysis)
        {
            // The procedure is expected to locate the row by workflowNodeAnalysisID and take the
            // new values from the other parameters.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateWorkflowNodeAnalysis");
            // The key is added unconditionally as an input, so the entity must already carry the
            // ID of an existing row.
            db.AddInParameter(dbCommand, "workflowNodeAnalysisID", DbType.Int32, workflowNodeAnalysis.WorkflowNodeAnalysisID);
            // Optional fields use the value-less AddInParameter overload when unset, so the
            // command always has the same ten parameters.
            if (!workflowNodeAnalysis.WorkflowNodeID.HasValue)
            {
                db.AddInParameter(dbCommand, "workflowNodeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "workflowNodeID", DbType.Int32, workflowNodeAnalysis.WorkflowNodeID);
            }
            if (!workflowNodeAnalysis.SchemeID.HasValue)
            {
                db.AddInParameter(dbCommand, "schemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "schemeID", DbType.Int32, workflowNodeAnalysis.SchemeID);
            }
            // Instruction is a reference type, so a null check stands in for HasValue.
            if (workflowNodeAnalysis.Instruction == null)
            {
                db.AddInParameter(dbCommand, "instruction", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "instruction", DbType.String, workflowNodeAnalysis.Instruction);
            }
            if (!workflowNodeAnalysis.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, workflowNodeAnalysis.Flags);
            }
            // LocationID is passed without a null branch, just as in the insert command.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, workflowNodeAnalysis.LocationID);
            if (workflowNodeAnalysis.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, workflowNodeAnalysis.CreatedBy);
            }
            // CreatedOn and CreatedBy are sent on update too, so the procedure receives whatever
            // the entity currently holds for them.
            if (!workflowNodeAnalysis.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, workflowNodeAnalysis.CreatedOn);
            }
            if (workflowNodeAnalysis.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, workflowNodeAnalysis.LastUpdatedBy);
            }
            // LastUpdatedOn comes from the entity; this code does not stamp the current time.
            if (!workflowNodeAnalysis.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, workflowNodeAnalysis.LastUpdatedOn);
            }
            return dbCommand;
        }

        /// <summary>
        /// Same mapping as the insert factory, for example "lastUpdatedBy" to "LastUpdatedBy"; any
        /// unlisted name throws ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "workflowNodeAnalysisID":
                    return "WorkflowNodeAnalysisID";
                case "workflowNodeID":
                    return "WorkflowNodeID";
                case "schemeID":
                    return "SchemeID";
                case "instruction":
                    return "Instruction";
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
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
            }
        }
    }
}
