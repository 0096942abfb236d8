/*
 * Builds the InsertSpecElementRuleExpression stored-procedure call for one
 * SpecElementRuleExpression, reads back the key the database assigned, and maps the procedure's
 * parameter names to entity property names. ConstructInsertCommand must run first, because it adds
 * the specElementRuleExpressionID output parameter that SetNewID reads once the command has
 * executed. The repository's Add passes this factory to the base Add. On a SqlException it passes
 * the factory to HandleSqlException, which uses the mapper to name the property a validation error
 * refers to.
 */
using System.Data;
using System.Data.Common;
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{

    /// <summary>
    /// Insert Object factory for SpecElementRuleExpression domain object
    /// </summary>
    internal sealed class SpecElementRuleExpressionInsertFactory :
        IDbToBusinessEntityNameMapper,
        IInsertFactory<SpecElementRuleExpression>
    {

        /// <summary>
        /// Constructs an insert DbCommand for SpecElementRuleExpression
        /// </summary>
        /// <param name="db">A Database</param>
        /// <param name="specElementRuleExpression">A domain object SpecElementRuleExpression </param>
        /// <returns>An insert DbCommand for SpecElementRuleExpression</returns>	
        public DbCommand ConstructInsertCommand(Database db, SpecElementRuleExpression specElementRuleExpression)
        {
            // The four parent and key fields are added without a null check and passed as they
            // are; every other field goes through the null test below.
            DbCommand insertCommand = db.GetStoredProcCommand("InsertSpecElementRuleExpression");
            db.AddInParameter(insertCommand, "specSubGroupRuleID", DbType.Int32, specElementRuleExpression.SpecSubGroupRuleID);
            db.AddInParameter(insertCommand, "specGroupRuleID", DbType.Int32, specElementRuleExpression.SpecGroupRuleID);
            db.AddInParameter(insertCommand, "specID", DbType.Int32, specElementRuleExpression.SpecID);
            db.AddInParameter(insertCommand, "specElementRuleID", DbType.Int32, specElementRuleExpression.SpecElementRuleID);

            // Each optional field chooses between two AddInParameter overloads: the one without a
            // value when the property is null, the one with the property value otherwise. Either
            // way the parameter exists under its name, so the procedure sees the same parameter
            // list for every object. For example, a null DisplayOrder adds displayOrder with no
            // value, while DisplayOrder 3 adds displayOrder set to 3.
            if (specElementRuleExpression.DisplayOrder == null)
            {
                db.AddInParameter(insertCommand, "displayOrder", DbType.Int16);
            }
            else
            {
                db.AddInParameter(insertCommand, "displayOrder", DbType.Int16, specElementRuleExpression.DisplayOrder);
            }
            if (specElementRuleExpression.ColumnID == null)
            {
                db.AddInParameter(insertCommand, "columnID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "columnID", DbType.Int32, specElementRuleExpression.ColumnID);
            }
            // columnName is tested separately from columnID, so either one can be set while the
            // other is null.
            if (specElementRuleExpression.ColumnName == null)
            {
                db.AddInParameter(insertCommand, "columnName", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "columnName", DbType.String, specElementRuleExpression.ColumnName);
            }
            if (specElementRuleExpression.Operator == null)
            {
                db.AddInParameter(insertCommand, "operator", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "operator", DbType.String, specElementRuleExpression.Operator);
            }
            if (specElementRuleExpression.Operand == null)
            {
                db.AddInParameter(insertCommand, "operand", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "operand", DbType.String, specElementRuleExpression.Operand);
            }
            if (specElementRuleExpression.OperatorBitwise == null)
            {
                db.AddInParameter(insertCommand, "operatorBitwise", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "operatorBitwise", DbType.String, specElementRuleExpression.OperatorBitwise);
            }
            // flags is sent as Int32, the type the row factories read back with GetInt32.
            if (specElementRuleExpression.Flags == null)
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32, specElementRuleExpression.Flags);
            }
            if (specElementRuleExpression.CreatedBy == null)
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String, specElementRuleExpression.CreatedBy);
            }
            // createdOn and lastUpdatedOn travel as DbType.DateTime. A null property sends the
            // value-less parameter rather than any default date.
            if (specElementRuleExpression.CreatedOn == null)
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, specElementRuleExpression.CreatedOn);
            }
            if (specElementRuleExpression.LastUpdatedBy == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, specElementRuleExpression.LastUpdatedBy);
            }
            if (specElementRuleExpression.LastUpdatedOn == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, specElementRuleExpression.LastUpdatedOn);
            }

            // The key is not sent as an input. Instead an Int32 output parameter of size 4 bytes
            // is added, and SetNewID takes the new value from it after execution.
            db.AddOutParameter(insertCommand, "specElementRuleExpressionID", DbType.Int32, 4);
            return insertCommand;
        }
        
        /// <summary>
        /// Sets the value of the NewID property of the given SpecElementRuleExpression
        /// </summary>
        /// <param name="db">A Database</param>
        /// <param name="command">An insert DbCommand executed for the given SpecElementRuleExpression</param>
        /// <param name="specElementRuleExpression">The SpecElementRuleExpression for which to set the NewID property</param>
        public void SetNewID(Database db, DbCommand command, SpecElementRuleExpression specElementRuleExpression)
        {
            // GetParameterValue returns object, which is unboxed to int; if the parameter comes
            // back as DBNull, the cast throws InvalidCastException.
            int newID = (int) db.GetParameterValue(command, "SpecElementRuleExpressionID");
            // Writing the key back onto the same object means a later Save sends this value as
            // specElementRuleExpressionID.
            specElementRuleExpression.SpecElementRuleExpressionID = newID;
        }
        
        /// <summary>
        /// Maps command parameter names to domain object property names
        /// </summary>
        /// <param name="dbParameter">Database command parameter name</param>
        /// <returns>Corresponding domain object name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The cases cover every name added in ConstructInsertCommand, the output parameter
            // included, so a validation error raised for any of them can be turned into a property
            // name. Matching is exact and case-sensitive.
            switch(dbParameter)
            {
                case "specElementRuleExpressionID":
                    return "SpecElementRuleExpressionID";
                
                case "specSubGroupRuleID":
                    return "SpecSubGroupRuleID";
                
                case "specGroupRuleID":
                    return "SpecGroupRuleID";
                
                case "specID":
                    return "SpecID";
                
                case "specElementRuleID":
                    return "SpecElementRuleID";
                
                case "displayOrder":
                    return "DisplayOrder";
                
                case "columnID":
                    return "ColumnID";
                
                case "columnName":
                    return "ColumnName";
                
                case "operator":
                    return "Operator";
                
                case "operand":
                    return "Operand";
                
                case "operatorBitwise":
                    return "OperatorBitwise";
                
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
                
                // Any other name, including one that differs only in case, throws
                // ArgumentException with the unmatched name as its parameter name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
                
            }
        
        }
     
    }
}
