/*
 * Builds the command for the UpdateSpecElementLimit stored procedure from a SpecElementLimit and
 * maps the procedure's parameter names to property names for error reporting. The row is
 * identified by SpecElementLimitID, sent first as a plain input. After it come the same twenty-one
 * fields as the insert factory, in the same order and with the same null handling. There is no
 * output parameter, and this factory reads nothing back from the command.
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
    /// Constructs the UpdateCommand for a SpecElementLimit
    /// </summary>
    internal class SpecElementLimitUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SpecElementLimit>
    {
        #region IUpdateFactory Members
        /// <summary>
        /// Every field is sent on each update, so the procedure receives the whole entity rather
        /// than only the changed fields; a property left null is sent with no value.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, SpecElementLimit specElementLimit)
        {
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateSpecElementLimit");

            // Unlike the other properties, the ID gets no null check: it is the key that selects
            // the row, and for an entity that was never loaded or inserted it holds whatever
            // default the entity gives it.
            db.AddInParameter(updateCommand, "specElementLimitID", DbType.Int32, specElementLimit.SpecElementLimitID);
            if (specElementLimit.SpecID == null)
                db.AddInParameter(updateCommand, "specID", DbType.Int32);
            else 
                db.AddInParameter(updateCommand, "specID", DbType.Int32, specElementLimit.SpecID);

            if (specElementLimit.SpecElementID == null)
                db.AddInParameter(updateCommand, "specElementID", DbType.Int32);
            else 
                db.AddInParameter(updateCommand, "specElementID", DbType.Int32, specElementLimit.SpecElementID);

            if (specElementLimit.SpecLimitTypeID == null)
                db.AddInParameter(updateCommand, "specLimitTypeID", DbType.Int32);
            else 
                db.AddInParameter(updateCommand, "specLimitTypeID", DbType.Int32, specElementLimit.SpecLimitTypeID);

            if (specElementLimit.Operator1 == null)
                db.AddInParameter(updateCommand, "operator1", DbType.String);
            else 
                db.AddInParameter(updateCommand, "operator1", DbType.String, specElementLimit.Operator1);

            if (specElementLimit.Operand1 == null)
                db.AddInParameter(updateCommand, "operand1", DbType.String);
            else 
                db.AddInParameter(updateCommand, "operand1", DbType.String, specElementLimit.Operand1);

            if (specElementLimit.Operand1Type == null)
                db.AddInParameter(updateCommand, "operand1Type", DbType.String);
            else 
                db.AddInParameter(updateCommand, "operand1Type", DbType.String, specElementLimit.Operand1Type);

            if (specElementLimit.OperatorBitwise == null)
                db.AddInParameter(updateCommand, "operatorBitwise", DbType.String);
            else 
                db.AddInParameter(updateCommand, "operatorBitwise", DbType.String, specElementLimit.OperatorBitwise);

            if (specElementLimit.Operator2 == null)
                db.AddInParameter(updateCommand, "operator2", DbType.String);
            else 
                db.AddInParameter(updateCommand, "operator2", DbType.String, specElementLimit.Operator2);

            if (specElementLimit.Operand2 == null)
                db.AddInParameter(updateCommand, "operand2", DbType.String);
            else 
                db.AddInParameter(updateCommand, "operand2", DbType.String, specElementLimit.Operand2);

            if (specElementLimit.Operand2Type == null)
                db.AddInParameter(updateCommand, "operand2Type", DbType.String);
            else 
                db.AddInParameter(updateCommand, "operand2Type", DbType.String, specElementLimit.Operand2Type);

            if (specElementLimit.UnitID == null)
                db.AddInParameter(updateCommand, "unitID", DbType.Int32);
            else 
                db.AddInParameter(updateCommand, "unitID", DbType.Int32, specElementLimit.UnitID);

            if (specElementLimit.Comment == null)
                db.AddInParameter(updateCommand, "comment", DbType.String);
            else 
                db.AddInParameter(updateCommand, "comment", DbType.String, specElementLimit.Comment);

            if (specElementLimit.Equation == null)
                db.AddInParameter(updateCommand, "equation", DbType.String);
            else 
                db.AddInParameter(updateCommand, "equation", DbType.String, specElementLimit.Equation);

            if (specElementLimit.Flags == null)
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            else 
                db.AddInParameter(updateCommand, "flags", DbType.Int32, specElementLimit.Flags);

            if (specElementLimit.CreatedBy == null)
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            else 
                db.AddInParameter(updateCommand, "createdBy", DbType.String, specElementLimit.CreatedBy);

            // CreatedBy and CreatedOn are sent on update too, so their values come from whatever
            // the entity holds at save time.
            if (specElementLimit.CreatedOn == null)
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            else 
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, specElementLimit.CreatedOn);

            if (specElementLimit.LastUpdatedBy == null)
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            else 
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, specElementLimit.LastUpdatedBy);

            if (specElementLimit.LastUpdatedOn == null)
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            else 
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, specElementLimit.LastUpdatedOn);

            if (specElementLimit.ReportFormat == null)
                db.AddInParameter(updateCommand, "reportFormat", DbType.String);
            else 
                db.AddInParameter(updateCommand, "reportFormat", DbType.String, specElementLimit.ReportFormat);

            if (specElementLimit.ReportFormatPriority == null)
                db.AddInParameter(updateCommand, "reportFormatPriority", DbType.Int32);
            else 
                db.AddInParameter(updateCommand, "reportFormatPriority", DbType.Int32, specElementLimit.ReportFormatPriority);

            if (specElementLimit.ConditionAlias == null)
                db.AddInParameter(updateCommand, "conditionAlias", DbType.String);
            else 
                db.AddInParameter(updateCommand, "conditionAlias", DbType.String, specElementLimit.ConditionAlias);

            // Unlike the insert factory there is no output parameter and no SetNewID, because the
            // row keeps its existing ID.
            return updateCommand;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Same mapping as the insert factory, used when UpdateSpecElementLimit raises a validation
        /// error; specElementLimitID maps because this command sends the ID as an input.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "specElementLimitID":
                    return "SpecElementLimitID";
                case "specID":
                    return "SpecID";
                case "specElementID":
                    return "SpecElementID";
                case "specLimitTypeID":
                    return "SpecLimitTypeID";
                case "operator1":
                    return "Operator1";
                case "operand1":
                    return "Operand1";
                case "operand1Type":
                    return "Operand1Type";
                case "operatorBitwise":
                    return "OperatorBitwise";
                case "operator2":
                    return "Operator2";
                case "operand2":
                    return "Operand2";
                case "operand2Type":
                    return "Operand2Type";
                case "unitID":
                    return "UnitID";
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
                case "reportFormat":
                    return "ReportFormat";
                case "reportFormatPriority":
                    return "ReportFormatPriority";
                case "conditionAlias":
                    return "ConditionAlias";
                // Any other name, compared case-sensitively, throws ArgumentException and replaces
                // the validation error that named it.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
