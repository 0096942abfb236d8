/*
 * Builds the stored procedure call that inserts one SpecSampleCheckRule, then copies the
 * database-generated ID back onto the entity. The calls must run in order. ConstructInsertCommand
 * creates the command with each column as an input and the ID as an output parameter. The caller
 * executes it, and only then can SetNewID read the output value. Unset optional fields become
 * database nulls, while SpecID and Active are passed without a null branch.
 * MapDbParameterToBusinessEntityProperty ties each camel-case parameter name back to its entity
 * property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Insert Factory

    /// <summary>
    ///  Class constructing an INSERT command for the table SpecSampleCheckRule
    /// </summary>
    internal sealed class SpecSampleCheckRuleInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SpecSampleCheckRule>
    {

        #region IInsertFactory<SpecSampleCheckRule> Members

        /// <summary>
        /// Factory method to construct a insert command for the SpecSampleCheckRule
        /// </summary>
        /// <param name="db">Instance of the Database</param>
        /// <param name="specSampleCheckRule">Instance of the SpecSampleCheckRule 
        /// to be inserted</param>
        /// <returns>Insert command</returns>
        public DbCommand ConstructInsertCommand(Database db, SpecSampleCheckRule specSampleCheckRule)
        {
            // The ID is not sent as an input. It is added last as an output parameter, so the
            // database supplies it.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertSpecSampleCheckRule");

            // SpecID goes in without the null test used for the optional fields below, so whatever
            // the entity holds is sent as it is.
            db.AddInParameter(dbCommand, "specID", DbType.Int32, specSampleCheckRule.SpecID);
            // Each nullable field sends DBNull.Value explicitly when it has no value, and the
            // value itself otherwise. For example, a null DisplayOrder sends a database null,
            // while a DisplayOrder of 3 sends 3 as Int16.
            if(!specSampleCheckRule.DisplayOrder.HasValue)
            {
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int16, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "displayOrder", DbType.Int16, specSampleCheckRule.DisplayOrder);
            }
            if(!specSampleCheckRule.Occurance.HasValue)
            {
                db.AddInParameter(dbCommand, "occurance", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "occurance", DbType.Int32, specSampleCheckRule.Occurance);
            }
            // Strings are tested only for null. An empty FieldName is sent as an empty string, not
            // as a database null, and the same holds for every string below.
            if(specSampleCheckRule.FieldName == null)
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "fieldName", DbType.String, specSampleCheckRule.FieldName);
            }
            if(specSampleCheckRule.Operator == null)
            {
                db.AddInParameter(dbCommand, "operator", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "operator", DbType.String, specSampleCheckRule.Operator);
            }
            if(specSampleCheckRule.Operand == null)
            {
                db.AddInParameter(dbCommand, "operand", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "operand", DbType.String, specSampleCheckRule.Operand);
            }
            if(specSampleCheckRule.Condition == null)
            {
                db.AddInParameter(dbCommand, "condition", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "condition", DbType.String, specSampleCheckRule.Condition);
            }
            if(specSampleCheckRule.Comment == null)
            {
                db.AddInParameter(dbCommand, "comment", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "comment", DbType.String, specSampleCheckRule.Comment);
            }
            if(specSampleCheckRule.Action == null)
            {
                db.AddInParameter(dbCommand, "action", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "action", DbType.String, specSampleCheckRule.Action);
            }
            if(specSampleCheckRule.ActionType == null)
            {
                db.AddInParameter(dbCommand, "actionType", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "actionType", DbType.String, specSampleCheckRule.ActionType);
            }
            if(specSampleCheckRule.Equation == null)
            {
                db.AddInParameter(dbCommand, "equation", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "equation", DbType.String, specSampleCheckRule.Equation);
            }
            // A null Flags sends a database null, not zero.
            if(!specSampleCheckRule.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, specSampleCheckRule.Flags);
            }
            if(specSampleCheckRule.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, specSampleCheckRule.CreatedBy);
            }
            // When CreatedOn is unset, this code does not fill in the current time; it sends a
            // database null.
            if(!specSampleCheckRule.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, specSampleCheckRule.CreatedOn);
            }
            if(specSampleCheckRule.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, specSampleCheckRule.LastUpdatedBy);
            }
            // LastUpdatedOn follows the same rule as CreatedOn: an unset value becomes a database
            // null.
            if(!specSampleCheckRule.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, DBNull.Value);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, specSampleCheckRule.LastUpdatedOn);
            }
            // Active has no null branch, so its value is always passed as the entity holds it.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, specSampleCheckRule.Active);

            // Size 4 is the byte width of an Int32. This parameter can only carry the new ID once
            // the command has been executed.
            db.AddOutParameter(dbCommand, "specSampleCheckRuleID", DbType.Int32, 4);

            // The command is returned without being executed. The caller runs it and must pass
            // this same command object to SetNewID.
            return dbCommand;
        }


        /// <summary>
        /// A method to load the new Database Id into the new instance of SpecSampleCheckRule
        /// </summary>
        /// <param name="db">Instance of the Database</param>
        /// <param name="command">Instance of the DbCommand that was used to insert
        /// the SpecSampleCheckRule</param>
        /// <param name="specSampleCheckRule">Instance of the SpecSampleCheckRule to load the 
        /// Database Id</param>
        public void SetNewID(Database db, DbCommand command, SpecSampleCheckRule specSampleCheckRule)
        {

            // The parameter value is unboxed straight to int, so if it holds DBNull the cast
            // throws InvalidCastException.
            int newID = (int)db.GetParameterValue(command, "SpecSampleCheckRuleID");
            // The entity passed in is updated in place and nothing is returned, so the caller's
            // instance carries the new ID after this call.
            specSampleCheckRule.SpecSampleCheckRuleID = newID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the name of a parameter from a database operation to the name of the corresponding 
        /// property on the business entity.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter</param>
        /// <returns>Name of the entity property</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch compares names exactly, case included. For example, "actionType" maps to
            // "ActionType", while "ActionType" falls to the default and throws.
            switch (dbParameter)
            {
                // specSampleCheckRuleID is listed even though it is the output parameter, so the
                // ID maps back like the inputs.
                case "specSampleCheckRuleID":
                    return "SpecSampleCheckRuleID";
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
                case "action":
                    return "Action";
                case "actionType":
                    return "ActionType";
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
                case "active":
                    return "Active";
                // Any name not listed, including one that differs only in casing, throws
                // ArgumentException. The unknown name becomes the parameter name, and the message
                // comes from GenericResources.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion

        #endregion
    }
}
