/*
 * Builds the stored-procedure command that inserts a ReportEmailGenerator, reads back the ID
 * assigned by the procedure, and maps procedure parameter names to entity property names.
 * ConstructInsertCommand adds one input parameter per entity property plus an output parameter for
 * the new ID. Once the command has been executed, SetNewID copies that output onto the same
 * entity, so the two calls must come in that order on the same command.
 * MapDbParameterToBusinessEntityProperty is used by the repository's SQL exception handler to name
 * the property behind a validation error reported by the procedure.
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
    /// Class ReportEmailGeneratorInsertFactory provides the Insert Factory
    /// implementation for the ReportEmailGeneratorRepository Class.
    /// Generator Version: 2.0
    /// </summary>
    internal sealed class ReportEmailGeneratorInsertFactory : IDbToBusinessEntityNameMapper,
        IInsertFactory<ReportEmailGenerator>
    {
        #region Methods
        /// <summary>
        /// Initializes a new instance of the <see cref="ReportEmailGeneratorInsertFactory"/> class.
        /// </summary>
        public ReportEmailGeneratorInsertFactory()
        {
        }

        /// <summary>
        /// Constructs the insert command for Insert.
        /// <param name="db">Enterprise Library Database Object.</param>
        /// <param name="reportEmailGenerator">The ReportEmailGenerator Entity object.</param>
        /// <returns>Database command that represents the insert command.</returns>
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, ReportEmailGenerator reportEmailGenerator)
        {
            // Parameters are added by name, so their order here need not follow the procedure's
            // declaration, but each name must match one of its parameters.
            DbCommand command = db.GetStoredProcCommand("InsertReportEmailGenerator");

            // Each nullable property chooses between two AddInParameter overloads: without a value
            // when null, with the value otherwise, so the command always carries all fourteen
            // input parameters whatever the entity holds.
            if (reportEmailGenerator.SorbySchedulerID == null)
            {
            	db.AddInParameter(command, "sorbySchedulerID", DbType.Int32);
            }
            else
            {
            	db.AddInParameter(command, "sorbySchedulerID", DbType.Int32, reportEmailGenerator.SorbySchedulerID);
            }
            // Active is compared with null, so a missing flag is sent through the value-less
            // overload rather than being turned into false.
            if (reportEmailGenerator.Active == null)
            {
            	db.AddInParameter(command, "active", DbType.Boolean);
            }
            else
            {
            	db.AddInParameter(command, "active", DbType.Boolean, reportEmailGenerator.Active);
            }
            // Only null takes the value-less branch; an empty Emails string is a value and is
            // passed on as is.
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
            // The three DateTime fields go as DbType.DateTime; a null leaves the parameter without
            // a value instead of substituting a default date.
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
            // Audit fields are sent exactly as they sit on the entity; this factory does not fill
            // in CreatedBy or CreatedOn itself.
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
            // Size 4 is the byte width of an Int32; the procedure writes the new row's ID into
            // this output parameter, and SetNewID reads it after execution.
            db.AddOutParameter(command, "reportEmailGeneratorID", DbType.Int32, 4);
            return command;
        }

        /// <summary>
        /// Post-insert action to set an identity that was programatically generated.
        /// Set the correct ID from database parameter that was defined as output
        /// <param name="db">Enterprise Library Database Object.</param>
        /// <param name="command">Database command that represents the insert command.</param>
        /// <param name="reportEmailGenerator">The ReportEmailGenerator Entity object.</param>
        /// </summary>
        public void SetNewID(Database db, DbCommand command, ReportEmailGenerator reportEmailGenerator)
        {
            // GetParameterValue returns object; the cast unboxes it to int and throws
            // InvalidCastException if the output holds DBNull, for example when the procedure
            // never set it.
            int ReportEmailGeneratorID = (int) (db.GetParameterValue(command, "ReportEmailGeneratorID"));

            // The ID is written back onto the caller's entity, so after the insert the same object
            // carries its database key.
            reportEmailGenerator.ReportEmailGeneratorID = ReportEmailGeneratorID;
        }

        /// <summary>
        /// Maps a Data Parameter Name to a ReportEmailGenerator entity field name.
        /// <param name="parameterName">The name of the parameter to map.</param>
        /// <returns>The ReportEmailGenerator entity field name.</returns>
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string parameterName)
        {
            // Keys are the camelCase parameter names used when building the command, and string
            // switch matching is case-sensitive. For a SQL error message "emails:must not be
            // empty", the handler splits at the colon, looks up "emails" and gets "Emails".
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
                // Any name not listed throws ArgumentException with the name as its parameter
                // name; raised from the exception handler, this takes the place of the validation
                // exception being built.
                default:
                    throw new ArgumentException(string.Format(
                            CultureInfo.CurrentCulture,
                            GenericResources.InvalidParameterName), parameterName);
            }    
        }
        #endregion
    }
}
