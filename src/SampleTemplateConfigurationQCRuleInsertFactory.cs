/*
 * Prepares the stored-procedure command that inserts one SampleTemplateConfigurationQCRule, and
 * reads back the identity the procedure assigns. ConstructInsertCommand adds one input parameter
 * per entity property, plus an output parameter for the new ID. After the command has run,
 * SetNewID copies that output value onto the same entity. The mapper translates the procedure's
 * camel-case parameter names into entity property names, which lets error handling report a failed
 * parameter under its property name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements IInsertFactory so generic insert code can get both the command and the ID
    /// read-back from one object.
    /// </summary>
    internal sealed class SampleTemplateConfigurationQCRuleInsertFactory : IInsertFactory<SampleTemplateConfigurationQCRule>
    { 
        #region IInsertFactory<SampleTemplateConfigurationQCRule> Members
    
        public DbCommand ConstructInsertCommand(Database db, SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule)
        {
           // The command is only built here, and nothing is executed until the caller runs it.
           DbCommand insertCommand = db.GetStoredProcCommand("InsertSampleTemplateConfigurationQCRule");

            // Each nullable property follows the same pattern. When it is null, the parameter is
            // still declared with its type but no value; otherwise the value is passed. This way
            // the procedure always gets the full parameter list in the same order.
            if (sampleTemplateConfigurationQCRule.SampleTemplateConfigurationID == null)
            {
                db.AddInParameter(insertCommand, "sampleTemplateConfigurationID", DbType.Int64);
            }
            else
            {
                // The configuration ID is sent as Int64, matching the 64-bit ID read by the
                // SampleTemplateConfiguration row factories.
                db.AddInParameter(insertCommand, "sampleTemplateConfigurationID", DbType.Int64, sampleTemplateConfigurationQCRule.SampleTemplateConfigurationID);
            }

            if (sampleTemplateConfigurationQCRule.Sequence == null)
            {
                db.AddInParameter(insertCommand, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "sequence", DbType.Int32, sampleTemplateConfigurationQCRule.Sequence);
            }

            if (sampleTemplateConfigurationQCRule.Equation == null)
            {
                db.AddInParameter(insertCommand, "equation", DbType.String);
            }
            else
            {
                // Text properties such as Equation and ErrorMessage go in as DbType.String, with
                // no size set here.
                db.AddInParameter(insertCommand, "equation", DbType.String, sampleTemplateConfigurationQCRule.Equation);
            }

            if (sampleTemplateConfigurationQCRule.ErrorMessage == null)
            {
                db.AddInParameter(insertCommand, "errorMessage", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "errorMessage", DbType.String, sampleTemplateConfigurationQCRule.ErrorMessage);
            }

            if (sampleTemplateConfigurationQCRule.QCRuleMethodID == null)
            {
                db.AddInParameter(insertCommand, "qCRuleMethodID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "qCRuleMethodID", DbType.Int32, sampleTemplateConfigurationQCRule.QCRuleMethodID);
            }

            if (sampleTemplateConfigurationQCRule.TargetCategory == null)
            {
                db.AddInParameter(insertCommand, "targetCategory", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "targetCategory", DbType.String, sampleTemplateConfigurationQCRule.TargetCategory);
            }

            if (sampleTemplateConfigurationQCRule.TargetColumn == null)
            {
                db.AddInParameter(insertCommand, "targetColumn", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "targetColumn", DbType.String, sampleTemplateConfigurationQCRule.TargetColumn);
            }

            if (sampleTemplateConfigurationQCRule.FlagColour == null)
            {
                db.AddInParameter(insertCommand, "flagColour", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "flagColour", DbType.String, sampleTemplateConfigurationQCRule.FlagColour);
            }

            if (sampleTemplateConfigurationQCRule.LocationID == null)
            {
                db.AddInParameter(insertCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "locationID", DbType.Int32, sampleTemplateConfigurationQCRule.LocationID);
            }

            if (sampleTemplateConfigurationQCRule.Flags == null)
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(insertCommand, "flags", DbType.Int32, sampleTemplateConfigurationQCRule.Flags);
            }

            // Active is added without a null check, so its value is always passed as given rather
            // than declared empty.
            db.AddInParameter(insertCommand, "active", DbType.Boolean, sampleTemplateConfigurationQCRule.Active);

            if (sampleTemplateConfigurationQCRule.LastUpdatedBy == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "lastUpdatedBy", DbType.String, sampleTemplateConfigurationQCRule.LastUpdatedBy);
            }

            if (sampleTemplateConfigurationQCRule.LastUpdatedOn == null)
            {
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                // The audit timestamps are passed as DbType.DateTime exactly as the entity holds
                // them, and the command does not fill them in itself.
                db.AddInParameter(insertCommand, "lastUpdatedOn", DbType.DateTime, sampleTemplateConfigurationQCRule.LastUpdatedOn);
            }

            if (sampleTemplateConfigurationQCRule.CreatedBy == null)
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdBy", DbType.String, sampleTemplateConfigurationQCRule.CreatedBy);
            }

            if (sampleTemplateConfigurationQCRule.CreatedOn == null)
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(insertCommand, "createdOn", DbType.DateTime, sampleTemplateConfigurationQCRule.CreatedOn);
            }



             
             // The new row's ID comes back through this output parameter, declared Int32 with a
             // size of 4 bytes. It is the last parameter added.
             db.AddOutParameter(insertCommand, "sampleTemplateConfigurationQCRuleID", DbType.Int32, 4);

           return insertCommand;
        }

        /// <summary>
        /// Must run only after the insert command has executed, because an output parameter carries
        /// no value before then.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule)
        {
            // The value is unboxed directly to int, so a database null or a non-Int32 value in the
            // output parameter throws InvalidCastException instead of setting the ID.
            var id = (int)db.GetParameterValue(command, "SampleTemplateConfigurationQCRuleID");
            // The entity passed in is updated in place, and the method returns nothing.
            sampleTemplateConfigurationQCRule.SampleTemplateConfigurationQCRuleID = id;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Switches on the exact, case-sensitive camel-case names used when building the command.
        /// For example, qCRuleMethodID yields QCRuleMethodID and flagColour yields FlagColour.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // The output ID's name is mapped too, so an error that names it still resolves to
                // the entity property.
                case "sampleTemplateConfigurationQCRuleID":
                    return "SampleTemplateConfigurationQCRuleID";
                case "sampleTemplateConfigurationID":
                    return "SampleTemplateConfigurationID";
                case "sequence":
                    return "Sequence";
                case "equation":
                    return "Equation";
                case "errorMessage":
                    return "ErrorMessage";
                case "qCRuleMethodID":
                    return "QCRuleMethodID";
                case "targetCategory":
                    return "TargetCategory";
                case "targetColumn":
                    return "TargetColumn";
                case "flagColour":
                    return "FlagColour";
                case "locationID":
                    return "LocationID";
                case "flags":
                    return "Flags";
                case "active":
                    return "Active";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                default:
                    // Any name not listed, including one that differs only by case, raises an
                    // ArgumentException with the unknown name as its parameter name.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }
}
