/*
 * Builds the command for the InsertSpecElementLimit stored procedure from a SpecElementLimit,
 * reads back the new row's ID, and maps parameter names to property names for error reporting.
 * Each entity property becomes one input parameter: a null property is added through the overload
 * that takes no value, and any other value is passed through. The new ID comes back in an output
 * parameter, so SetNewID only has a value to read once the command built here has been executed,
 * and it writes that ID onto the same entity that was inserted.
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
    /// Constructs the InsertCommand for a SpecElementLimit
    /// </summary>
    internal sealed class SpecElementLimitInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<SpecElementLimit>
    {
        #region IInsertFactory Members
        /// <summary>
        /// No ID is sent as input; the entity's SpecElementLimitID is ignored here and is filled in
        /// by SetNewID after execution.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, SpecElementLimit specElementLimit)
        {
            DbCommand insertCommand = db.GetStoredProcCommand("InsertSpecElementLimit");

            // Each property is checked for null first, so a missing value is added without a value
            // instead of being passed as a null reference; the same pattern repeats for every
            // property below.
            if (specElementLimit.SpecID == null)
                db.AddInParameter(insertCommand, "specID", DbType.Int32);
            else 
                db.AddInParameter(insertCommand, "specID", DbType.Int32, specElementLimit.SpecID);

            if (specElementLimit.SpecElementID == null)
                db.AddInParameter(insertCommand, "specElementID", DbType.Int32);
            else 
                db.AddInParameter(insertCommand, "specElementID", DbType.Int32, specElementLimit.SpecElementID);

            if (specElementLimit.SpecLimitTypeID == null)
                db.AddInParameter(insertCommand, "specLimitTypeID", DbType.Int32);
            else 
                db.AddInParameter(insertCommand, "specLimitTypeID", DbType.Int32, specElementLimit.SpecLimitTypeID);

            if (specElementLimit.Operator1 == null)
                db.AddInParameter(insertCommand, "operator1", DbType.String);
            else 
                db.AddInParameter(insertCommand, "operator1", DbType.String, specElementLimit.Operator1);

            if (specElementLimit.Operand1 == null)
                db.AddInParameter(insertCommand, "operand1", DbType.String);
            else 
                db.AddInParameter(insertCommand, "operand1", DbType.String, specElementLimit.Operand1);

            if (specElementLimit.Operand1Type == null)
                db.AddInParameter(insertCommand, "operand1Type", DbType.String);
            else 
                db.AddInParameter(insertCommand, "operand1Type", DbType.String, specElementLimit.Operand1Type);

            if (specElementLimit.OperatorBitwise == null)
                db.AddInParameter(insertCommand, "operatorBitwise", DbType.String);
            else 
                db.AddInParameter(insertCommand, "operatorBitwise", DbType.String, specElementLimit.OperatorBitwise);

            if (specElementLimit.Operator2 == null)
                db.AddInParameter(insertCommand, "operator2", DbType.String);
            else 
                db.AddInParameter(insertCommand, "operator2", DbType.String, specElementLimit.Operator2);

            if (specElementLimit.Operand2 == null)
                db.AddInParameter(insertCommand, "operand2", DbType.String);
            else 
                db.AddInParameter(insertCommand, "operand2", DbType.String, specElementLimit.Operand2);

            if (specElementLimit.Operand2Type == null)
                db.AddInParameter(insertCommand, "operand2Type", DbType.String);
            else 
                db.AddInParameter(insertCommand, "operand2Type", DbType.String, specElementLimit.Operand2Type);

            if (specElementLimit.UnitID == null)
                db.AddInParameter(insertCommand, "unitID", DbType.Int32);
            else 
                db.AddInParameter(insertCommand, "unitID", DbType.Int32, specElementLimit.UnitID);

            if (specElementLimit.Comment == null)
                db.AddInParameter(insertCommand, "comment", DbType.String);
            else 
                db.AddInParameter(insertCommand, "comment", DbType.String, specElementLimit.Comment);

            if (specElementLimit.Equation == null)
                db.AddInParameter(insertCommand, "equation", DbType.String);
            else 
                db.AddInParameter(insertCommand, "equation", DbType.String, specElementLimit.Equation);

            // The audit fields are taken from the entity exactly as the caller set them; this
            // factory does not stamp them with a user or time.
            if (specElementLimit.Flags == null)
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            else 
                db.AddInParameter(insertCommand, "flags", DbType.Int32, specElementLimit.Flags);

            if (specElementLimit.CreatedBy == null)
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            else 
                db.AddInParameter(insertCommand, "createdBy", DbType.String, specElementLimit.CreatedBy);

            if (specElementLimit.CreatedOn == null)
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            else 
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, specElementLimit.CreatedOn);

            if (specElementLimit.LastUpdatedBy == null)
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            else 
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, specElementLimit.LastUpdatedBy);

            if (specElementLimit.LastUpdatedOn == null)
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            else 
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, specElementLimit.LastUpdatedOn);

            // reportFormat, reportFormatPriority and conditionAlias are sent by this command and
            // by the update command, but the search command does not send them.
            if (specElementLimit.ReportFormat == null)
                db.AddInParameter(insertCommand, "reportFormat", DbType.String);
            else 
                db.AddInParameter(insertCommand, "reportFormat", DbType.String, specElementLimit.ReportFormat);

            if (specElementLimit.ReportFormatPriority == null)
                db.AddInParameter(insertCommand, "reportFormatPriority", DbType.Int32);
            else 
                db.AddInParameter(insertCommand, "reportFormatPriority", DbType.Int32, specElementLimit.ReportFormatPriority);

            if (specElementLimit.ConditionAlias == null)
                db.AddInParameter(insertCommand, "conditionAlias", DbType.String);
            else 
                db.AddInParameter(insertCommand, "conditionAlias", DbType.String, specElementLimit.ConditionAlias);

            // Declared as an output of size 4, the byte width of an Int32; SetNewID reads the
            // procedure's value from this parameter.
            db.AddOutParameter(insertCommand, "specElementLimitID", DbType.Int32, 4);

            return insertCommand;
        }

        /// <summary>
        /// Must run after the command has executed; if it runs earlier, the output parameter holds
        /// no ID yet.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SpecElementLimit specElementLimit)
        {
            // This is an unboxing cast, so if the procedure leaves the output as DBNull it throws
            // InvalidCastException and the entity keeps its old ID.
            Int32 id = (Int32)db.GetParameterValue(command, "SpecElementLimitID");

            specElementLimit.SpecElementLimitID = id;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members
        /// <summary>
        /// Covers every parameter this factory sends, including the output specElementLimitID,
        /// converting camel case to the property name, for example unitID to UnitID.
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
                // An unknown, null or differently cased name throws ArgumentException, so a
                // validation error that names it surfaces as that exception instead of a
                // RepositoryValidationException.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
