/*
 * Builds the InsertWorkflowNodeAnalysis stored procedure command from a WorkflowNodeAnalysis, and
 * afterwards copies the generated key back onto that entity. ConstructInsertCommand must run first
 * and the command must be executed before SetNewID is called, because SetNewID reads the command's
 * output parameter. The mapper turns procedure parameter names into entity property names so
 * validation errors can point at a property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlTypes;
    using System.Globalization;

    /// <summary>
    /// Stateless and sealed; one instance carries a single entity's insert from command to new ID.
    /// </summary>
    internal sealed class WorkflowNodeAnalysisInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WorkflowNodeAnalysis>
    {
        public WorkflowNodeAnalysisInsertFactory()
        {
        }

        public DbCommand ConstructInsertCommand(Database db, WorkflowNodeAnalysis workflowNodeAnalysis)
        {
            // Parameters are added under lower-camel names, which are the keys the mapper below
            // expects.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertWorkflowNodeAnalysis");
            // Each optional field uses the value-less AddInParameter overload when unset. This way
            // the parameter list stays the same whether or not the property has a value.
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
            // Instruction is checked against null instead of HasValue, because it is a
            // reference-typed property.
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
            // LocationID is added directly, without the null branch the neighbouring fields have.
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, workflowNodeAnalysis.LocationID);
            if (workflowNodeAnalysis.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, workflowNodeAnalysis.CreatedBy);
            }
            // Audit fields come from the entity as it stands, so whatever CreatedOn holds is what
            // the procedure receives.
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
            if (!workflowNodeAnalysis.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, workflowNodeAnalysis.LastUpdatedOn);
            }
            // Registers the output parameter through which the procedure returns the new key,
            // which SetNewID then reads.
            db.AddOutParameter(dbCommand, "workflowNodeAnalysisID", DbType.Int32, workflowNodeAnalysis.WorkflowNodeAnalysisID);
            return dbCommand;
        }

        /// <summary>
        /// Writes the generated key onto the same entity object that was passed in, so the caller's
        /// reference holds the new ID after Add.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, WorkflowNodeAnalysis workflowNodeAnalysis)
        {
            // The direct cast to Int32 requires the procedure to have set the output. If it comes
            // back as DBNull, the cast throws InvalidCastException.
            Int32 newID = (Int32)db.GetParameterValue(command, "WorkflowNodeAnalysisID");
            workflowNodeAnalysis.WorkflowNodeAnalysisID = newID;
        }

        /// <summary>
        /// Reverses the parameter naming, for example "schemeID" to "SchemeID", and is used by the
        /// repository when a validation error names a parameter. Any name not listed throws
        /// ArgumentException.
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
