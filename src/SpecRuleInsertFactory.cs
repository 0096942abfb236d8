/*
 * Prepares the InsertSpecRule stored-procedure call from a SpecRule, reads the generated key back
 * afterwards, and translates procedure parameter names into SpecRule property names.
 * ConstructInsertCommand adds one input parameter per property, adding a value-less parameter when
 * a nullable or string property is null, and ends with an Int32 output parameter for the new key.
 * SetNewID depends on that output parameter having been filled by running the command, so it can
 * only give a result after execution. SpecRuleRepository uses the name mapping to report procedure
 * validation errors against entity properties.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Resources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

    /// <summary>
    /// Constructs a database command for the InsertSpecRule stored procedure.
    /// </summary>
    internal sealed class SpecRuleInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SpecRule>
    {
        /// <summary>
        /// Constructs a database command for the InsertSpecRule stored procedure.
        /// </summary>
        /// <param name="db">Database instance.</param>
        /// <param name="specRule">SpecRule object.</param>
        /// <returns>A database command with parameters.</returns>
        public DbCommand ConstructInsertCommand(Database db, BusinessEntities.SpecRule specRule)
        {
            DbCommand dbCommand;

            // GetStoredProcCommand marks the command as a stored-procedure call, so the parameters
            // below are bound by name rather than spliced into SQL text.
            dbCommand = db.GetStoredProcCommand("InsertSpecRule");
            // SpecID is added directly, without the null check the other properties get.
            db.AddInParameter(dbCommand, "specID", DbType.Int32, specRule.SpecID);

            // When a nullable property has a value it is sent; otherwise the else branch still
            // adds the parameter, so the procedure receives the same parameter list on every call.
            if (specRule.DisplayOrder.HasValue)
            {
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int32, specRule.DisplayOrder);
            }
            else
            {
                // This overload adds the parameter with its type but no value.
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int32);
            }

            if (specRule.Occurance.HasValue)
            {
                db.AddInParameter(dbCommand, "occurance", DbType.Int32, specRule.Occurance);
            }
            else
            {
                db.AddInParameter(dbCommand, "occurance", DbType.Int32);
            }

            // String properties are tested against null only; any non-null string, whatever its
            // content, is sent as a value.
            if (specRule.FieldName != null)
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String, specRule.FieldName);
            }
            else
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String);
            }

            if (specRule.Operator != null)
            {
                db.AddInParameter(dbCommand, "operator", DbType.String, specRule.Operator);
            }
            else
            {
                db.AddInParameter(dbCommand, "operator", DbType.String);
            }

            if (specRule.Operand != null)
            {
                db.AddInParameter(dbCommand, "operand", DbType.String, specRule.Operand);
            }
            else
            {
                db.AddInParameter(dbCommand, "operand", DbType.String);
            }

            if (specRule.Condition != null)
            {
                db.AddInParameter(dbCommand, "condition", DbType.String, specRule.Condition);
            }
            else
            {
                db.AddInParameter(dbCommand, "condition", DbType.String);
            }

            if (specRule.Comment != null)
            {
                db.AddInParameter(dbCommand, "comment", DbType.String, specRule.Comment);
            }
            else
            {
                db.AddInParameter(dbCommand, "comment", DbType.String);
            }

            if (specRule.Equation != null)
            {
                db.AddInParameter(dbCommand, "equation", DbType.String, specRule.Equation);
            }
            else
            {
                db.AddInParameter(dbCommand, "equation", DbType.String);
            }

            if (specRule.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, specRule.Flags);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }

            if (specRule.CreatedBy != null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, specRule.CreatedBy);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }

            // Dates are sent as DbType.DateTime; a missing CreatedOn yields a value-less parameter
            // of that type.
            if (specRule.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, specRule.CreatedOn);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }

            if (specRule.LastUpdatedBy != null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, specRule.LastUpdatedBy);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }

            if (specRule.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, specRule.LastUpdatedOn);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }

            // The output parameter is declared with size 4, the byte width of an Int32. It has no
            // input value and is filled only when the procedure runs.
            db.AddOutParameter(dbCommand, "specRuleID", DbType.Int32, 4);

            return dbCommand;
        }

        /// <summary>
        /// Assigns a new ID to the SpecRule object based on the command's parameter value.
        /// This method is called after executing the insert command.
        /// </summary>
        /// <param name="db">A Database instance.</param>
        /// <param name="command">The insert command.</param>
        /// <param name="specRule">The SpecRule assigned a new ID.</param>
        public void SetNewID(Database db, DbCommand command, BusinessEntities.SpecRule specRule)
        {
            int newID;

            // Reads the output value after execution and unboxes it straight to int, so a null
            // output would make the cast throw rather than leave SpecRuleID unchanged.
            newID = (int)db.GetParameterValue(command, "SpecRuleID");
            // The key is written back onto the same object, so the caller sees the new ID without
            // reloading.
            specRule.SpecRuleID = newID;
        }

        /// <summary>
        /// Maps the name from a database parameter to the name of a property in the SpecRule entity.
        /// </summary>
        /// <param name="dbParameter">Name of a database parameter.</param>
        /// <returns>Name of a property in the SpecRule class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names are matched exactly and case-sensitively: "fieldName" maps to FieldName, but
            // "FieldName" falls to the default.
            switch (dbParameter)
            {
                // specRuleID is listed even though it is an output of the insert, so a validation
                // error naming it still maps to an entity property.
                case "specRuleID":
                    return "SpecRuleID";
                case "specID":
                    return "SpecID";
                case "displayOrder":
                    return "DisplayOrder";
                case "occurance":
                    return "Occurance";
                case "fieldName":
                    return "FieldName";
                case "operator":
                    return "Operator";
                case "operand":
                    return "Operand";
                case "condition":
                    return "Condition";
                case "comment":
                    return "Comment";
                case "equation":
                    return "Equation";
                case "flags":
                    return "Flags";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                default:
                    // Any name not listed raises ArgumentException carrying the unknown name as
                    // the parameter name, and that exception replaces the validation error the
                    // repository was building.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.InvalidParameterName), dbParameter);
            }
        }
    }
}
