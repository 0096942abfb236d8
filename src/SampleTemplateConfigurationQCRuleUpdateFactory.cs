/*
 * Prepares the stored-procedure command that updates an existing SampleTemplateConfigurationQCRule
 * from every property of the entity, and supplies the name mapper used when an update error names
 * a parameter. Unlike the insert factory, the rule's own ID goes in first as an input, and there
 * is no output parameter or ID read-back. Nullable properties are sent with a value when set and
 * declared without one when null, so the procedure always receives the same parameter list.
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
    /// Implements IUpdateFactory so generic save code can get the command and its error-name mapper
    /// from one object.
    /// </summary>
    internal class SampleTemplateConfigurationQCRuleUpdateFactory : IUpdateFactory<SampleTemplateConfigurationQCRule>
    {
        #region IUpdateFactory<SampleTemplateConfigurationQCRule> Members

        public DbCommand ConstructUpdateCommand(Database db, SampleTemplateConfigurationQCRule sampleTemplateConfigurationQCRule)
        {
            // The command is only assembled here and is returned unexecuted.
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateSampleTemplateConfigurationQCRule");

            // The rule ID is added as an Int32 input with no null check. It is the one parameter
            // the insert factory handles differently, adding it there as an Int32 output.
            db.AddInParameter(updateCommand, "sampleTemplateConfigurationQCRuleID", DbType.Int32, sampleTemplateConfigurationQCRule.SampleTemplateConfigurationQCRuleID);

            // From here each nullable property follows one pattern: null declares the parameter
            // with its DbType but no value, and otherwise the value is passed. As a result,
            // parameter count and order do not depend on which fields are set.
            if (sampleTemplateConfigurationQCRule.SampleTemplateConfigurationID == null)
            {
                db.AddInParameter(updateCommand, "sampleTemplateConfigurationID", DbType.Int64);
            }
            else
            {
                // The configuration ID is sent as Int64, while Sequence, QCRuleMethodID,
                // LocationID and Flags go as Int32.
                db.AddInParameter(updateCommand, "sampleTemplateConfigurationID", DbType.Int64, sampleTemplateConfigurationQCRule.SampleTemplateConfigurationID);
            }

            if (sampleTemplateConfigurationQCRule.Sequence == null)
            {
                db.AddInParameter(updateCommand, "sequence", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequence", DbType.Int32, sampleTemplateConfigurationQCRule.Sequence);
            }

            if (sampleTemplateConfigurationQCRule.Equation == null)
            {
                db.AddInParameter(updateCommand, "equation", DbType.String);
            }
            else
            {
                // Equation, ErrorMessage, TargetCategory, TargetColumn and FlagColour all go in as
                // DbType.String, with no size set here.
                db.AddInParameter(updateCommand, "equation", DbType.String, sampleTemplateConfigurationQCRule.Equation);
            }

            if (sampleTemplateConfigurationQCRule.ErrorMessage == null)
            {
                db.AddInParameter(updateCommand, "errorMessage", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "errorMessage", DbType.String, sampleTemplateConfigurationQCRule.ErrorMessage);
            }

            if (sampleTemplateConfigurationQCRule.QCRuleMethodID == null)
            {
                db.AddInParameter(updateCommand, "qCRuleMethodID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "qCRuleMethodID", DbType.Int32, sampleTemplateConfigurationQCRule.QCRuleMethodID);
            }

            if (sampleTemplateConfigurationQCRule.TargetCategory == null)
            {
                db.AddInParameter(updateCommand, "targetCategory", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "targetCategory", DbType.String, sampleTemplateConfigurationQCRule.TargetCategory);
            }

            if (sampleTemplateConfigurationQCRule.TargetColumn == null)
            {
                db.AddInParameter(updateCommand, "targetColumn", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "targetColumn", DbType.String, sampleTemplateConfigurationQCRule.TargetColumn);
            }

            if (sampleTemplateConfigurationQCRule.FlagColour == null)
            {
                db.AddInParameter(updateCommand, "flagColour", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "flagColour", DbType.String, sampleTemplateConfigurationQCRule.FlagColour);
            }

            if (sampleTemplateConfigurationQCRule.LocationID == null)
            {
                db.AddInParameter(updateCommand, "locationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "locationID", DbType.Int32, sampleTemplateConfigurationQCRule.LocationID);
            }

            if (sampleTemplateConfigurationQCRule.Flags == null)
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "flags", DbType.Int32, sampleTemplateConfigurationQCRule.Flags);
            }

            // Active is always passed as the entity holds it, without the null branch the other
            // properties use.
            db.AddInParameter(updateCommand, "active", DbType.Boolean, sampleTemplateConfigurationQCRule.Active);

            if (sampleTemplateConfigurationQCRule.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, sampleTemplateConfigurationQCRule.LastUpdatedBy);
            }

            if (sampleTemplateConfigurationQCRule.LastUpdatedOn == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                // The audit fields, including CreatedBy and CreatedOn, are sent on every update
                // exactly as the entity holds them. A caller that clears them sends those
                // parameters with no value.
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, sampleTemplateConfigurationQCRule.LastUpdatedOn);
            }

            if (sampleTemplateConfigurationQCRule.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, sampleTemplateConfigurationQCRule.CreatedBy);
            }

            if (sampleTemplateConfigurationQCRule.CreatedOn == null)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, sampleTemplateConfigurationQCRule.CreatedOn);
            }



            // No output parameter is added, so nothing is read back after the update runs.
            return updateCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Uses the same case-sensitive camel-case to PascalCase table as the insert factory. For
        /// example, lastUpdatedOn yields LastUpdatedOn.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // sampleTemplateConfigurationQCRuleID maps to the ID property, matching the key
                // parameter added first in the command.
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
                // qCRuleMethodID, with its lower-case leading q, is the command's name for the
                // QCRuleMethodID property.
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
                    // Any unlisted or differently cased name raises an ArgumentException carrying
                    // that name.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }
}
