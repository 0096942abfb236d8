/*
 * Prepares the stored-procedure command that writes a ResultSpecLimit back to the database, and
 * maps the procedure's parameter names back to entity property names. ConstructUpdateCommand adds
 * one input parameter per entity property, always with the same name and type, and passes a value
 * only when the property holds one. MapDbParameterToBusinessEntityProperty turns a camel-case
 * parameter name into its Pascal-case property name. The repository calls that mapper when the
 * procedure reports a validation error, so the two methods must use the same spelling for every
 * parameter.
 */
#region Using Directives

using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

#endregion //Using Directives

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// ResultSpecLimitUpdateFactory.
    /// </summary>
    internal class ResultSpecLimitUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ResultSpecLimit>
    {
        #region IUpdateFactory<ResultSpecLimit> Members

        /// <summary>
        /// Constructs update command for ResultSpecLimit.
        /// </summary>
        /// <param name="db">Database object.</param>
        /// <param name="resultSpecLimit">ResultSpecLimit object.</param>
        /// <returns>DbCommand object.</returns>
        public DbCommand ConstructUpdateCommand(Database db, ResultSpecLimit resultSpecLimit)
        {
            // The command names a stored procedure, so the parameters below are bound by name
            // rather than by their position in a SQL text.
            const string sqlCmd = "UpdateResultSpecLimit";

            // The database object creates the command, so it is shaped for that provider before
            // any parameters are added.
            DbCommand cmd = db.GetStoredProcCommand(sqlCmd);

			#region Input Parameters

			// The key is added unconditionally, with no null check, because it selects the row to
			// update.
			db.AddInParameter(cmd, "resultSpecLimitID", DbType.Int32, resultSpecLimit.ResultSpecLimitID);

            // For a nullable value type, HasValue chooses the overload: with no value the
            // parameter is still added, only without a value, so the procedure receives the same
            // parameter list on every call.
            if (!resultSpecLimit.ResultID.HasValue)
                db.AddInParameter(cmd, "resultID", DbType.Int64);
            else
                db.AddInParameter(cmd, "resultID", DbType.Int64, resultSpecLimit.ResultID);

            if (!resultSpecLimit.SpecID.HasValue)
                db.AddInParameter(cmd, "specID", DbType.Int32);
            else
                db.AddInParameter(cmd, "specID", DbType.Int32, resultSpecLimit.SpecID);

            // Reference-type properties are tested against null instead of HasValue; an empty
            // string is not null and is sent as a value.
            if (resultSpecLimit.SpecVersionNo == null)
                db.AddInParameter(cmd, "specVersionNo", DbType.String);
            else
                db.AddInParameter(cmd, "specVersionNo", DbType.String, resultSpecLimit.SpecVersionNo);

            if (resultSpecLimit.SpecName == null)
                db.AddInParameter(cmd, "specName", DbType.String);
            else
                db.AddInParameter(cmd, "specName", DbType.String, resultSpecLimit.SpecName);

            if (!resultSpecLimit.SpecElementLimitID.HasValue)
                db.AddInParameter(cmd, "specElementLimitID", DbType.Int32);
            else
                db.AddInParameter(cmd, "specElementLimitID", DbType.Int32, resultSpecLimit.SpecElementLimitID);

            if (resultSpecLimit.Operator1 == null)
                db.AddInParameter(cmd, "operator1", DbType.String);
            else
                db.AddInParameter(cmd, "operator1", DbType.String, resultSpecLimit.Operator1);

            if (resultSpecLimit.Operand1 == null)
                db.AddInParameter(cmd, "operand1", DbType.String);
            else
                db.AddInParameter(cmd, "operand1", DbType.String, resultSpecLimit.Operand1);

            // The operand type parameters are sent as strings beside their operands, and no check
            // here ties an operand to its type.
            if (resultSpecLimit.Operand1Type == null)
                db.AddInParameter(cmd, "operand1Type", DbType.String);
            else
                db.AddInParameter(cmd, "operand1Type", DbType.String, resultSpecLimit.Operand1Type);

            if (resultSpecLimit.OperatorBitwise == null)
                db.AddInParameter(cmd, "operatorBitwise", DbType.String);
            else
                db.AddInParameter(cmd, "operatorBitwise", DbType.String, resultSpecLimit.OperatorBitwise);

            if (resultSpecLimit.Operator2 == null)
                db.AddInParameter(cmd, "operator2", DbType.String);
            else
                db.AddInParameter(cmd, "operator2", DbType.String, resultSpecLimit.Operator2);

            if (resultSpecLimit.Operand2 == null)
                db.AddInParameter(cmd, "operand2", DbType.String);
            else
                db.AddInParameter(cmd, "operand2", DbType.String, resultSpecLimit.Operand2);

            if (resultSpecLimit.Operand2Type == null)
                db.AddInParameter(cmd, "operand2Type", DbType.String);
            else
                db.AddInParameter(cmd, "operand2Type", DbType.String, resultSpecLimit.Operand2Type);

            if (!resultSpecLimit.UnitID.HasValue)
                db.AddInParameter(cmd, "unitID", DbType.Int32);
            else
                db.AddInParameter(cmd, "unitID", DbType.Int32, resultSpecLimit.UnitID);

            if (resultSpecLimit.Comment == null)
                db.AddInParameter(cmd, "comment", DbType.String);
            else
                db.AddInParameter(cmd, "comment", DbType.String, resultSpecLimit.Comment);

            if (resultSpecLimit.Equation == null)
                db.AddInParameter(cmd, "equation", DbType.String);
            else
                db.AddInParameter(cmd, "equation", DbType.String, resultSpecLimit.Equation);

            // Flags is passed as a whole 32-bit integer, and no bit in it is examined here.
            if (!resultSpecLimit.Flags.HasValue)
                db.AddInParameter(cmd, "flags", DbType.Int32);
            else
                db.AddInParameter(cmd, "flags", DbType.Int32, resultSpecLimit.Flags);

            if (resultSpecLimit.CreatedBy == null)
                db.AddInParameter(cmd, "createdBy", DbType.String);
            else
                db.AddInParameter(cmd, "createdBy", DbType.String, resultSpecLimit.CreatedBy);

            // Both dates go out as DbType.DateTime, so the entity's CreatedOn and LastUpdatedOn
            // values are sent as they are and not replaced with the current time.
            if (!resultSpecLimit.CreatedOn.HasValue)
                db.AddInParameter(cmd, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "createdOn", DbType.DateTime, resultSpecLimit.CreatedOn);

            if (resultSpecLimit.LastUpdatedBy == null)
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, resultSpecLimit.LastUpdatedBy);

            if (!resultSpecLimit.LastUpdatedOn.HasValue)
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, resultSpecLimit.LastUpdatedOn);

            // LimitTypeID and ReportFormatPriority follow the same HasValue rule as the other
            // integer parameters.
            if (!resultSpecLimit.LimitTypeID.HasValue)
                db.AddInParameter(cmd, "limitTypeID", DbType.Int32);
            else
                db.AddInParameter(cmd, "limitTypeID", DbType.Int32, resultSpecLimit.LimitTypeID);

            if (resultSpecLimit.ReportFormat == null)
                db.AddInParameter(cmd, "reportFormat", DbType.String);
            else
                db.AddInParameter(cmd, "reportFormat", DbType.String, resultSpecLimit.ReportFormat);

            if (!resultSpecLimit.ReportFormatPriority.HasValue)
                db.AddInParameter(cmd, "reportFormatPriority", DbType.Int32);
            else
                db.AddInParameter(cmd, "reportFormatPriority", DbType.Int32, resultSpecLimit.ReportFormatPriority);

            // ConditionAlias is the last parameter; a new one would need a matching case in the
            // mapper below for its validation errors to be reported.
            if (resultSpecLimit.ConditionAlias == null)
                db.AddInParameter(cmd, "conditionAlias", DbType.String);
            else
                db.AddInParameter(cmd, "conditionAlias", DbType.String, resultSpecLimit.ConditionAlias);

			#endregion //Input Parameters
            
            // The command is returned without being run; the caller runs it, passing a transaction
            // if there is one.
            return cmd;
        }
        #endregion //IUpdateFactory<ResultSpecLimit> Members

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">Database parameter to map.</param>
        /// <returns>Business Entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The repository splits a validation error message on ':' and passes the first part
            // here, so a message starting "specName:" yields "SpecName" for the validation
            // exception.
            switch (dbParameter)
            {
				// The switch compares strings exactly, so a parameter name from the database must
				// match these camel-case labels in case as well as spelling.
				case @"resultSpecLimitID":

					return @"ResultSpecLimitID";

				case @"resultID":

					return @"ResultID";

				case @"specID":

					return @"SpecID";

				case @"specVersionNo":

					return @"SpecVersionNo";

				case @"specName":

					return @"SpecName";

				case @"specElementLimitID":

					return @"SpecElementLimitID";

				case @"operator1":

					return @"Operator1";

				case @"operand1":

					return @"Operand1";

				case @"operand1Type":

					return @"Operand1Type";

				case @"operatorBitwise":

					return @"OperatorBitwise";

				case @"operator2":

					return @"Operator2";

				case @"operand2":

					return @"Operand2";

				case @"operand2Type":

					return @"Operand2Type";

				case @"unitID":

					return @"UnitID";

				case @"comment":

					return @"Comment";

				case @"equation":

					return @"Equation";

				case @"flags":

					return @"Flags";

				case @"createdBy":

					return @"CreatedBy";

				case @"createdOn":

					return @"CreatedOn";

				case @"lastUpdatedBy":

					return @"LastUpdatedBy";

				case @"lastUpdatedOn":

					return @"LastUpdatedOn";

				case @"limitTypeID":

					return @"LimitTypeID";

				case @"reportFormat":

					return @"ReportFormat";

				case @"reportFormatPriority":

					return @"ReportFormatPriority";

				case @"conditionAlias":

					return @"ConditionAlias";

				default:

					// An unrecognised name throws ArgumentException, and the repository lets that
					// escape in place of the validation exception; the resource text is formatted
					// with no arguments, and the name is passed as the parameter name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion //IDbToBusinessEntityNameMapper Members
    }
}
