/*
 * Builds the stored-procedure command that inserts one InstrumentImportTemplate, reads the
 * generated key back into the entity, and translates procedure parameter names into entity
 * property names. ConstructInsertCommand adds one input parameter per entity property and declares
 * an Int32 output parameter for the new key, but does not execute the command. The caller executes
 * the returned command and only then calls SetNewID, which reads the output parameter and writes
 * it into the same entity. MapDbParameterToBusinessEntityProperty uses the same camelCase
 * parameter names as keys, so the repository can report a procedure validation error against the
 * matching property.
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
    /// Insert Factory for InstrumentImportTemplate business entity
    /// </summary>
    internal sealed class InstrumentImportTemplateInsertFactory : IInsertFactory<InstrumentImportTemplate>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// Constructs a command to insert a InstrumentImportTemplate business entity
        /// </summary>
        /// <param name="db">The database to use</param>
        /// <param name="instrumentImportTemplate">InstrumentImportTemplate business entity to be inserted</param>
        /// <returns>The constructed command</returns>
        public DbCommand ConstructInsertCommand(Database db, InstrumentImportTemplate instrumentImportTemplate)
        {
            // Each parameter name added below must match a parameter of this stored procedure. The
            // same camelCase names are the keys accepted by
            // MapDbParameterToBusinessEntityProperty, so a parameter renamed here must also be
            // renamed in that switch.
            DbCommand command = db.GetStoredProcCommand("InsertInstrumentImportTemplate");
            // LocationID is the only input added without a null check, so its value is always
            // attached to the parameter exactly as the entity holds it.
            db.AddInParameter(command, "locationID", DbType.Int32, instrumentImportTemplate.LocationID);
            // Every later input follows one pattern. When the property is null, the parameter is
            // declared with only a name and a type and no value. Otherwise the value is attached.
            // For example, a null TemplateName adds templateName with no value, while "ICP run"
            // adds templateName = "ICP run".
            if (null == instrumentImportTemplate.TemplateName)
                db.AddInParameter(command, "templateName", DbType.String);
            else
                db.AddInParameter(command, "templateName", DbType.String, instrumentImportTemplate.TemplateName);
            // For nullable Boolean properties such as IsSequential, true or false is passed as a
            // Boolean. Null falls into the value-less overload, so the parameter still exists and
            // the procedure's parameter list stays complete.
            if (null == instrumentImportTemplate.IsSequential)
                db.AddInParameter(command, "isSequential", DbType.Boolean);
            else
                db.AddInParameter(command, "isSequential", DbType.Boolean, instrumentImportTemplate.IsSequential);
            if (null == instrumentImportTemplate.IsRunNumberFileName)
                db.AddInParameter(command, "isRunNumberFileName", DbType.Boolean);
            else
                db.AddInParameter(command, "isRunNumberFileName", DbType.Boolean, instrumentImportTemplate.IsRunNumberFileName);
            // SkipLines and TakeLines are sent as Int32. A SkipLines of 3 is passed as 3, and null
            // leaves skipLines declared with no value. The factory applies no range check, so zero
            // or negative counts reach the procedure unchanged.
            if (null == instrumentImportTemplate.SkipLines)
                db.AddInParameter(command, "skipLines", DbType.Int32);
            else
                db.AddInParameter(command, "skipLines", DbType.Int32, instrumentImportTemplate.SkipLines);
            if (null == instrumentImportTemplate.TakeLines)
                db.AddInParameter(command, "takeLines", DbType.Int32);
            else
                db.AddInParameter(command, "takeLines", DbType.Int32, instrumentImportTemplate.TakeLines);
            // The cell properties are passed as plain strings. Their contents are not parsed or
            // validated here, so any format rules must be enforced elsewhere or by the procedure.
            if (null == instrumentImportTemplate.JobNumberCell)
                db.AddInParameter(command, "jobNumberCell", DbType.String);
            else
                db.AddInParameter(command, "jobNumberCell", DbType.String, instrumentImportTemplate.JobNumberCell);
            if (null == instrumentImportTemplate.RunNumberCell)
                db.AddInParameter(command, "runNumberCell", DbType.String);
            else
                db.AddInParameter(command, "runNumberCell", DbType.String, instrumentImportTemplate.RunNumberCell);
            if (null == instrumentImportTemplate.ClientNumberCell)
                db.AddInParameter(command, "clientNumberCell", DbType.String);
            else
                db.AddInParameter(command, "clientNumberCell", DbType.String, instrumentImportTemplate.ClientNumberCell);
            if (null == instrumentImportTemplate.DateTimeCell)
                db.AddInParameter(command, "dateTimeCell", DbType.String);
            else
                db.AddInParameter(command, "dateTimeCell", DbType.String, instrumentImportTemplate.DateTimeCell);
            // The header and data-start row offsets are sent as Int32 values taken directly from
            // the entity, with no adjustment or bounds check applied by the factory.
            if (null == instrumentImportTemplate.ColumnHeaderRowOffset)
                db.AddInParameter(command, "columnHeaderRowOffset", DbType.Int32);
            else
                db.AddInParameter(command, "columnHeaderRowOffset", DbType.Int32, instrumentImportTemplate.ColumnHeaderRowOffset);
            if (null == instrumentImportTemplate.UnitsHeaderRowOffset)
                db.AddInParameter(command, "unitsHeaderRowOffset", DbType.Int32);
            else
                db.AddInParameter(command, "unitsHeaderRowOffset", DbType.Int32, instrumentImportTemplate.UnitsHeaderRowOffset);
            if (null == instrumentImportTemplate.DataStartRowOffset)
                db.AddInParameter(command, "dataStartRowOffset", DbType.Int32);
            else
                db.AddInParameter(command, "dataStartRowOffset", DbType.Int32, instrumentImportTemplate.DataStartRowOffset);
            if (null == instrumentImportTemplate.SequentialDataBlockStartString)
                db.AddInParameter(command, "sequentialDataBlockStartString", DbType.String);
            else
                db.AddInParameter(command, "sequentialDataBlockStartString", DbType.String, instrumentImportTemplate.SequentialDataBlockStartString);
            if (null == instrumentImportTemplate.SequentialColumnNameOffset)
                db.AddInParameter(command, "sequentialColumnNameOffset", DbType.String);
            else
                db.AddInParameter(command, "sequentialColumnNameOffset", DbType.String, instrumentImportTemplate.SequentialColumnNameOffset);
            if (null == instrumentImportTemplate.SequentialResultOffset)
                db.AddInParameter(command, "sequentialResultOffset", DbType.Int32);
            else
                db.AddInParameter(command, "sequentialResultOffset", DbType.Int32, instrumentImportTemplate.SequentialResultOffset);
            if (null == instrumentImportTemplate.SequentialSampleNameRowOffset)
                db.AddInParameter(command, "sequentialSampleNameRowOffset", DbType.Int32);
            else
                db.AddInParameter(command, "sequentialSampleNameRowOffset", DbType.Int32, instrumentImportTemplate.SequentialSampleNameRowOffset);
            // The name sequantialSampleNameColumnOffset must match both the procedure parameter
            // and the identical case in MapDbParameterToBusinessEntityProperty. Changing only one
            // of them would break either the insert or the error-name mapping.
            if (null == instrumentImportTemplate.SequantialSampleNameColumnOffset)
                db.AddInParameter(command, "sequantialSampleNameColumnOffset", DbType.Int32);
            else
                db.AddInParameter(command, "sequantialSampleNameColumnOffset", DbType.Int32, instrumentImportTemplate.SequantialSampleNameColumnOffset);
            if (null == instrumentImportTemplate.SequentialUnitsOffset)
                db.AddInParameter(command, "sequentialUnitsOffset", DbType.Int32);
            else
                db.AddInParameter(command, "sequentialUnitsOffset", DbType.Int32, instrumentImportTemplate.SequentialUnitsOffset);
            // Delimiters is sent as a single string. The factory does not split it into separate
            // delimiter characters.
            if (null == instrumentImportTemplate.Delimiters)
                db.AddInParameter(command, "delimiters", DbType.String);
            else
                db.AddInParameter(command, "delimiters", DbType.String, instrumentImportTemplate.Delimiters);
            if (null == instrumentImportTemplate.JobNameColumnName)
                db.AddInParameter(command, "jobNameColumnName", DbType.String);
            else
                db.AddInParameter(command, "jobNameColumnName", DbType.String, instrumentImportTemplate.JobNameColumnName);
            // The regex filter strings are passed through unchanged. They are neither compiled nor
            // checked here, so an invalid pattern is not detected when the insert command is
            // built.
            if (null == instrumentImportTemplate.JobNameRegexFilter)
                db.AddInParameter(command, "jobNameRegexFilter", DbType.String);
            else
                db.AddInParameter(command, "jobNameRegexFilter", DbType.String, instrumentImportTemplate.JobNameRegexFilter);
            // The audit values LastUpdatedOn, LastUpdatedBy, CreatedOn and CreatedBy are taken
            // from the entity as supplied. The factory does not fill them in, so a null audit
            // property leaves its parameter without a value.
            if (null == instrumentImportTemplate.LastUpdatedOn)
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, instrumentImportTemplate.LastUpdatedOn);
            if (null == instrumentImportTemplate.LastUpdatedBy)
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, instrumentImportTemplate.LastUpdatedBy);
            if (null == instrumentImportTemplate.CreatedOn)
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            else
                db.AddInParameter(command, "createdOn", DbType.DateTime, instrumentImportTemplate.CreatedOn);
            if (null == instrumentImportTemplate.CreatedBy)
                db.AddInParameter(command, "createdBy", DbType.String);
            else
                db.AddInParameter(command, "createdBy", DbType.String, instrumentImportTemplate.CreatedBy);
            if (null == instrumentImportTemplate.SequenceNumberColumnName)
                db.AddInParameter(command, "sequenceNumberColumnName", DbType.String);
            else
                db.AddInParameter(command, "sequenceNumberColumnName", DbType.String, instrumentImportTemplate.SequenceNumberColumnName);
            if (null == instrumentImportTemplate.SequenceNumberRegexFilter)
                db.AddInParameter(command, "sequenceNumberRegexFilter", DbType.String);
            else
                db.AddInParameter(command, "sequenceNumberRegexFilter", DbType.String, instrumentImportTemplate.SequenceNumberRegexFilter);
            // SampleNameColumnIndex is an Int32 like the offsets above. It follows the same
            // null-to-no-value rule.
            if (null == instrumentImportTemplate.SampleNameColumnIndex)
                db.AddInParameter(command, "sampleNameColumnIndex", DbType.Int32);
            else
                db.AddInParameter(command, "sampleNameColumnIndex", DbType.Int32, instrumentImportTemplate.SampleNameColumnIndex);
            if (null == instrumentImportTemplate.TakeUntil)
                db.AddInParameter(command, "takeUntil", DbType.String);
            else
                db.AddInParameter(command, "takeUntil", DbType.String, instrumentImportTemplate.TakeUntil);
            if (null == instrumentImportTemplate.FilterCharacters)
                db.AddInParameter(command, "filterCharacters", DbType.String);
            else
                db.AddInParameter(command, "filterCharacters", DbType.String, instrumentImportTemplate.FilterCharacters);
            if (null == instrumentImportTemplate.ExcludeColumns)
                db.AddInParameter(command, "excludeColumns", DbType.String);
            else
                db.AddInParameter(command, "excludeColumns", DbType.String, instrumentImportTemplate.ExcludeColumns);
            if (null == instrumentImportTemplate.ColumnNameRegexFilter)
                db.AddInParameter(command, "columnNameRegexFilter", DbType.String);
            else
                db.AddInParameter(command, "columnNameRegexFilter", DbType.String, instrumentImportTemplate.ColumnNameRegexFilter);
            if (null == instrumentImportTemplate.SequentialDataBlockTakeUntil)
                db.AddInParameter(command, "sequentialDataBlockTakeUntil", DbType.String);
            else
                db.AddInParameter(command, "sequentialDataBlockTakeUntil", DbType.String, instrumentImportTemplate.SequentialDataBlockTakeUntil);
            // ResultRegexFilter is the last input. Any new entity column needs its own parameter
            // added here, in this same null-check form.
            if (null == instrumentImportTemplate.ResultRegexFilter)
                db.AddInParameter(command, "resultRegexFilter", DbType.String);
            else
                db.AddInParameter(command, "resultRegexFilter", DbType.String, instrumentImportTemplate.ResultRegexFilter);
            // The output parameter carries the key generated by the procedure. Its size of 4 is
            // the byte width of an Int32. No input value is supplied, and the parameter only holds
            // a value after the command has been executed.
            db.AddOutParameter(command, "instrumentImportTemplateID", DbType.Int32, 4);

            // The command is returned without being executed. The caller decides how it runs, and
            // SetNewID must be called on this same command object after execution.
            return command;
        }

        /// <summary>
        /// Sets the primary key of the InstrumentImportTemplate business entity after it has been inserted.
        /// </summary>
        /// <param name="db">The database that was used</param>
        /// <param name="command">The command that was used</param>
        /// <param name="instrumentImportTemplate">InstrumentImportTemplate business entity that was inserted</param>
        public void SetNewID(Database db, DbCommand command, InstrumentImportTemplate instrumentImportTemplate) 
        {
            // Reads the output parameter from the already executed command. The direct cast to int
            // throws InvalidCastException if the parameter holds DBNull or null rather than an
            // integer.
            int id = (int)db.GetParameterValue(command, "InstrumentImportTemplateID");
            // Writes the key into the caller's entity object, so after a successful insert the
            // same instance carries its new InstrumentImportTemplateID.
            instrumentImportTemplate.InstrumentImportTemplateID = id;
        }

        /// <summary>
        /// Converts the supplied DB name to its corresponding domain/business entity name
        /// </summary>
        /// <param name="dbParameter">Database parameter name/entity to convert</param>
        /// <returns>The converted domain/business entity name</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter) 
        {
            // Maps each camelCase parameter name to the property name with its first letter
            // capitalised, e.g. "dataStartRowOffset" becomes "DataStartRowOffset". The comparison
            // is exact and case-sensitive, so "DataStartRowOffset" passed in would fall to the
            // default branch.
            switch (dbParameter)
            {
                // The output key is included as well, so a procedure error that names it still
                // maps to a property.
                case "instrumentImportTemplateID":
                    return "InstrumentImportTemplateID";
                case "locationID":
                    return "LocationID";
                case "templateName":
                    return "TemplateName";
                case "isSequential":
                    return "IsSequential";
                case "isRunNumberFileName":
                    return "IsRunNumberFileName";
                case "skipLines":
                    return "SkipLines";
                case "takeLines":
                    return "TakeLines";
                case "jobNumberCell":
                    return "JobNumberCell";
                case "runNumberCell":
                    return "RunNumberCell";
                case "clientNumberCell":
                    return "ClientNumberCell";
                case "dateTimeCell":
                    return "DateTimeCell";
                case "columnHeaderRowOffset":
                    return "ColumnHeaderRowOffset";
                case "unitsHeaderRowOffset":
                    return "UnitsHeaderRowOffset";
                case "dataStartRowOffset":
                    return "DataStartRowOffset";
                case "sequentialDataBlockStartString":
                    return "SequentialDataBlockStartString";
                case "sequentialColumnNameOffset":
                    return "SequentialColumnNameOffset";
                case "sequentialResultOffset":
                    return "SequentialResultOffset";
                case "sequentialSampleNameRowOffset":
                    return "SequentialSampleNameRowOffset";
                case "sequantialSampleNameColumnOffset":
                    return "SequantialSampleNameColumnOffset";
                case "sequentialUnitsOffset":
                    return "SequentialUnitsOffset";
                case "delimiters":
                    return "Delimiters";
                case "jobNameColumnName":
                    return "JobNameColumnName";
                case "jobNameRegexFilter":
                    return "JobNameRegexFilter";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "sequenceNumberColumnName":
                    return "SequenceNumberColumnName";
                case "sequenceNumberRegexFilter":
                    return "SequenceNumberRegexFilter";
                case "sampleNameColumnIndex":
                    return "SampleNameColumnIndex";
                case "takeUntil":
                    return "TakeUntil";
                case "filterCharacters":
                    return "FilterCharacters";
                case "excludeColumns":
                    return "ExcludeColumns";
                case "columnNameRegexFilter":
                    return "ColumnNameRegexFilter";
                case "sequentialDataBlockTakeUntil":
                    return "SequentialDataBlockTakeUntil";
                case "resultRegexFilter":
                    return "ResultRegexFilter";
                default:
                    // Any name not listed throws ArgumentException with ParamName set to the
                    // unknown name; "foo" gives ParamName "foo". The message is the resource text
                    // formatted with no arguments. When called from the repository's error
                    // handling, this exception replaces the validation exception that would
                    // otherwise be raised.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
         }

        #endregion
    }
}
