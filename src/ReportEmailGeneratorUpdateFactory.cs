/*
 * Builds the stored-procedure command that updates an existing ReportEmailGenerator and maps
 * procedure parameter names to entity property names. The entity's ReportEmailGeneratorID is sent
 * as the row key, and every other property is sent as an input parameter, with null properties
 * passed without a value. Unlike the insert path there is no output parameter, and nothing is
 * written back to the entity. The name mapper serves the repository's SQL exception handler when
 * the procedure reports a validation error, turning the parameter name in the message into a
 * property name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class ReportEmailGeneratorUpdateFactory provides the Update Factory implementation
    /// for the ReportEmailGeneratorRepository Class.
    /// Generator Version: 2.0
    /// </summary>
    internal class ReportEmailGeneratorUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<ReportEmailGenerator>
    {
        #region Methods
        /// <summary>
        /// Constructs the update command for Update.
        /// <param name="db">Enterprise Library Database Object.</param>
        /// <param name="reportEmailGenerator">The ReportEmailGenerator Entity object.</param>
        /// <returns>Database command that represents the update command.</returns>
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, ReportEmailGenerator reportEmailGenerator)
        {
            // The command is returned unexecuted; running it is left to the caller.
            DbCommand command = db.GetStoredProcCommand("UpdateReportEmailGenerator");

            // The key is added with no null check, unlike every property below, so the entity's
            // current ID value is always sent and decides which row the procedure targets.
            db.AddInParameter(command, "reportEmailGeneratorID", DbType.Int32, reportEmailGenerator.ReportEmailGeneratorID);
            // Follows the same null-or-value pattern as the insert command: each property adds
            // exactly one parameter, giving fifteen inputs once the key is counted.
            if (reportEmailGenerator.SorbySchedulerID == null)
            {
            	db.AddInParameter(command, "sorbySchedulerID", DbType.Int32);
            }
            else
            {
            	db.AddInParameter(command, "sorbySchedulerID", DbType.Int32, reportEmailGenerator.SorbySchedulerID);
            }
            // A null Active goes through the value-less overload, so it is not silently sent as
            // false.
            if (reportEmailGenerator.Active == null)
            {
            	db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
            	db.AddInParameter(command, "active", DbType.Boolean, reportEmailGenerator.Active);
            }
            // Only a null Emails takes the value-less branch; an empty string is passed on
            // unchanged.
            if (reportEmailGenerator.Emails == null)
            {
            	db.AddInParameter(command, "emails", DbType.String);
            }
            else
            {
            	db.AddInParameter(command, "emails", DbType.String, reportEmailGenerator.Emails);
            }
            if (reportEmailGenerator.ReportSetting == null)
            {
            	db.AddInParameter(command, "reportSetting", DbType.String);
            }
            else
            {
            	db.AddInParameter(command, "reportSetting", DbType.String, reportEmailGenerator.ReportSetting);
            }
            if (reportEmailGenerator.FrequencySetting == null)
            {
            	db.AddInParameter(command, "frequencySetting", DbType.String);
            }
            else
            {
            	db.AddInParameter(command, "frequencySetting", DbType.String, reportEmailGenerator.FrequencySetting);
            }
            if (reportEmailGenerator.ExecutedBy == null)
            {
            	db.AddInParameter(command, "executedBy", DbType.String);
            }
            else
            {
            	db.AddInParameter(command, "executedBy", DbType.String, reportEmailGenerator.ExecutedBy);
            }
            // Each DateTime field is sent as DbType.DateTime, and a null one gets no value rather
            // than a placeholder date.
            if (reportEmailGenerator.ExecutedOn == null)
            {
            	db.AddInParameter(command, "executedOn", DbType.DateTime);
            }
            else
            {
            	db.AddInParameter(command, "executedOn", DbType.DateTime, reportEmailGenerator.ExecutedOn);
            }
            if (reportEmailGenerator.StartDateTime == null)
            {
            	db.AddInParameter(command, "startDateTime", DbType.DateTime);
            }
            else
            {
            	db.AddInParameter(command, "startDateTime", DbType.DateTime, reportEmailGenerator.StartDateTime);
            }
            if (reportEmailGenerator.EndDateTime == null)
            {
            	db.AddInParameter(command, "endDateTime", DbType.DateTime);
            }
            else
            {
            	db.AddInParameter(command, "endDateTime", DbType.DateTime, reportEmailGenerator.EndDateTime);
            }
            if (reportEmailGenerator.Flags == null)
            {
            	db.AddInParameter(command, "flags", DbType.Int32);
            }
            else
            {
            	db.AddInParameter(command, "flags", DbType.Int32, reportEmailGenerator.Flags);
            }
            // CreatedBy and CreatedOn are sent on update too, so whatever the entity holds for
            // them, null included, reaches the procedure.
            if (reportEmailGenerator.CreatedBy == null)
            {
            	db.AddInParameter(command, "createdBy", DbType.String);
            }
            else
            {
            	db.AddInParameter(command, "createdBy", DbType.String, reportEmailGenerator.CreatedBy);
            }
            if (reportEmailGenerator.CreatedOn == null)
            {
            	db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
            else
            {
            	db.AddInParameter(command, "createdOn", DbType.DateTime, reportEmailGenerator.CreatedOn);
            }
            if (reportEmailGenerator.LastUpdatedBy == null)
            {
            	db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
            else
            {
            	db.AddInParameter(command, "lastUpdatedBy", DbType.String, reportEmailGenerator.LastUpdatedBy);
            }
            if (reportEmailGenerator.LastUpdatedOn == null)
            {
            	db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
            	db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, reportEmailGenerator.LastUpdatedOn);
            }

            // No output parameter is added, so executing this command leaves the entity's fields,
            // including its ID, as they were.
            return command;
        }

        /// <summary>
        /// Maps a Data Parameter Name to a ReportEmailGenerator entity field name.
        /// <param name="parameterName">The name of the parameter to map.</param>
        /// <returns>The ReportEmailGenerator entity field name.</returns>
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string parameterName)
        {
            // This table matches the insert factory's mapper entry for entry; keep the two in step
            // when a parameter is added. An error message such as "reportEmailGeneratorID:not
            // found" splits to "reportEmailGeneratorID", which maps to "ReportEmailGeneratorID".
            switch (parameterName)
            {
                case "reportEmailGeneratorID":
                    return "ReportEmailGeneratorID";
                case "sorbySchedulerID":
                    return "SorbySchedulerID";
                case "active":
                    return "Active";
                case "emails":
                    return "Emails";
                case "reportSetting":
                    return "ReportSetting";
                case "frequencySetting":
                    return "FrequencySetting";
                case "executedBy":
                    return "ExecutedBy";
                case "executedOn":
                    return "ExecutedOn";
                case "startDateTime":
                    return "StartDateTime";
                case "endDateTime":
                    return "EndDateTime";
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
                // Unknown names throw ArgumentException carrying the name, and from inside the
                // exception handler this replaces the validation exception.
                default:
                    throw new ArgumentException(string.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName), parameterName);
            }    
        }
        #endregion
    }
}
