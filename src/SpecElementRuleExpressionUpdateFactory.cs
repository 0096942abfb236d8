/*
 * Builds the UpdateSpecElementRuleExpression stored-procedure call that writes every field of one
 * SpecElementRuleExpression, and maps the procedure's parameter names back to entity property
 * names. The repository's Save passes it to the base Save. On a SqlException it passes it to
 * HandleSqlException, which uses the mapper to name the property a validation error refers to. It
 * mirrors SpecElementRuleExpressionInsertFactory, except that the key goes in as an ordinary input
 * parameter and nothing is read back.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess 
{
	/// <summary>
    /// Update Object factory for SpecElementRuleExpression
	/// </summary>
	internal class SpecElementRuleExpressionUpdateFactory:
        IDbToBusinessEntityNameMapper,
        IUpdateFactory<SpecElementRuleExpression>
	{
		/// <summary>
        /// Constructs an update DbCommand for SpecElementRuleExpression
		/// </summary>
        /// <param name="db">A Database</param>
        /// <param name="specElementRuleExpression">A domain object SpecElementRuleExpression </param>
        /// <returns>An update DbCommand for SpecElementRuleExpression</returns>	
		public DbCommand ConstructUpdateCommand(Database db, SpecElementRuleExpression specElementRuleExpression)
		{
			// The key identifies the row and is an input here, unlike on insert, so the object
			// must already carry the ID the database assigned.
			DbCommand updateCommand = db.GetStoredProcCommand("UpdateSpecElementRuleExpression");
            db.AddInParameter(updateCommand, "specElementRuleExpressionID", DbType.Int32, specElementRuleExpression.SpecElementRuleExpressionID);
            // The three parent IDs, like the key, are passed without a null check, just as on
            // insert.
            db.AddInParameter(updateCommand, "specSubGroupRuleID", DbType.Int32, specElementRuleExpression.SpecSubGroupRuleID);
            db.AddInParameter(updateCommand, "specGroupRuleID", DbType.Int32, specElementRuleExpression.SpecGroupRuleID);
            db.AddInParameter(updateCommand, "specID", DbType.Int32, specElementRuleExpression.SpecID);
            db.AddInParameter(updateCommand, "specElementRuleID", DbType.Int32, specElementRuleExpression.SpecElementRuleID);

            // Null properties use the AddInParameter overload without a value, so the parameter is
            // still present by name. For example, a null ColumnID adds columnID with no value,
            // while ColumnID 7 adds columnID set to 7.
            if (specElementRuleExpression.DisplayOrder == null)
            {
                db.AddInParameter(updateCommand, "displayOrder", DbType.Int16);
            }
            else
            {
                db.AddInParameter(updateCommand, "displayOrder", DbType.Int16, specElementRuleExpression.DisplayOrder);
            }
            if (specElementRuleExpression.ColumnID == null)
            {
                db.AddInParameter(updateCommand, "columnID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "columnID", DbType.Int32, specElementRuleExpression.ColumnID);
            }
            if (specElementRuleExpression.ColumnName == null)
            {
                db.AddInParameter(updateCommand, "columnName", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "columnName", DbType.String, specElementRuleExpression.ColumnName);
            }
            if (specElementRuleExpression.Operator == null)
            {
                db.AddInParameter(updateCommand, "operator", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "operator", DbType.String, specElementRuleExpression.Operator);
            }
            if (specElementRuleExpression.Operand == null)
            {
                db.AddInParameter(updateCommand, "operand", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "operand", DbType.String, specElementRuleExpression.Operand);
            }
            if (specElementRuleExpression.OperatorBitwise == null)
            {
                db.AddInParameter(updateCommand, "operatorBitwise", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "operatorBitwise", DbType.String, specElementRuleExpression.OperatorBitwise);
            }
            // flags goes as Int32 and the timestamps as DbType.DateTime, the same types the row
            // factories read back.
            if (specElementRuleExpression.Flags == null)
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, specElementRuleExpression.Flags);
            }
            // createdBy and createdOn are sent on update as well, so whatever the object holds for
            // them is passed to the procedure, nulls included.
            if (specElementRuleExpression.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, specElementRuleExpression.CreatedBy);
            }
            if (specElementRuleExpression.CreatedOn == null)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, specElementRuleExpression.CreatedOn);
            }
            if (specElementRuleExpression.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, specElementRuleExpression.LastUpdatedBy);
            }
            if (specElementRuleExpression.LastUpdatedOn == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, specElementRuleExpression.LastUpdatedOn);
            }
			// No output parameter is added and there is no SetNewID here, so this factory reads
			// nothing back from the command.
			return updateCommand;
        }

		/// <summary>
        /// Maps command parameter names to domain object property names
		/// </summary>
		/// <param name="dbParameter">Database command parameter name</param>
		/// <returns>Corresponding domain object name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The sixteen cases cover every parameter added in ConstructUpdateCommand. Matching is
			// exact, so the camel-case name is required.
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
					
				default:
                    // An unmatched name throws ArgumentException, which escapes HandleSqlException
                    // in place of the validation exception it was building.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					
			}
			
		}
     
	}
}
