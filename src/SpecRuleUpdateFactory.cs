/*
 * Prepares the UpdateSpecRule stored-procedure call from a SpecRule and maps the procedure's
 * parameter names back to SpecRule property names for error reporting. Every property, including
 * the key and the creation audit fields, becomes an input parameter; a null nullable or string
 * property still produces a parameter, just without a value. No output parameter is declared, so
 * running the command changes nothing on the SpecRule object. SpecRuleRepository.Save passes this
 * factory to the inherited Save and also uses it as the mapper when a SqlException occurs.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using Resources = BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources;

    /// <summary>
    /// Constructs a database command for the UpdateSpecRule stored procedure.
    /// </summary>
    internal class SpecRuleUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BusinessEntities.SpecRule>
    {
        /// <summary>
        /// Constructs a database command for the UpdateSpecRule stored procedure.
        /// </summary>
        /// <param name="db">Database instance.</param>
        /// <param name="specRule">The SpecRule object that contains properties to be used in the stored procedure.</param>
        /// <returns>A database command with parameters.</returns>
        public DbCommand ConstructUpdateCommand(Database db, BusinessEntities.SpecRule specRule)
        {
            DbCommand dbCommand;

            // The command is typed as a stored-procedure call, so these parameters are bound by
            // name.
            dbCommand = db.GetStoredProcCommand("UpdateSpecRule");
            // The key is sent as it is and identifies the row being updated; it is an input here,
            // unlike the insert, where the same name is an output.
            db.AddInParameter(dbCommand, "specRuleID", DbType.Int32, specRule.SpecRuleID);
            // SpecID is also added without a null check.
            db.AddInParameter(dbCommand, "specID", DbType.Int32, specRule.SpecID);

            // A nullable value is sent only when HasValue is true; otherwise the else branch adds
            // the parameter without a value, so the parameter list never changes shape.
            if (specRule.DisplayOrder.HasValue)
            {
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int32, specRule.DisplayOrder);
            }
            else
            {
                // Same name and type as the branch above, only without a value.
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

            // Strings are tested for null alone; any non-null string is passed as its value.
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

            // CreatedBy and CreatedOn are sent on update as well, so whatever the object holds for
            // them goes to the procedure.
            if (specRule.CreatedBy != null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, specRule.CreatedBy);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }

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

            // LastUpdatedOn is taken from the object, not generated here; a null produces a
            // value-less parameter.
            if (specRule.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, specRule.LastUpdatedOn);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }

            // The command is returned without being executed.
            return dbCommand;
        }

        /// <summary>
        /// Maps the name from a database parameter to the name of a property in the SpecRule class.
        /// </summary>
        /// <param name="dbParameter">Name of a database parameter.</param>
        /// <returns>Name of a property in the SpecRule class.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive: "displayOrder" maps to DisplayOrder, while
            // "DisplayOrder" falls to the default.
            switch (dbParameter)
            {
                // The key parameter maps as well, so validation errors raised against it are
                // reported on SpecRuleID.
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
                    // Unknown names raise ArgumentException with the resource message and the
                    // unknown name as the parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Resources.InvalidParameterName), dbParameter);
            }
        }
    }
}
