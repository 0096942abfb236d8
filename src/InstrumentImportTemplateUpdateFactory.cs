/*
 * Turns an InstrumentImportTemplate entity into a ready-to-run call of the
 * UpdateInstrumentImportTemplate stored procedure, and translates that procedure's parameter names
 * back into entity property names. ConstructUpdateCommand adds one input parameter per property in
 * a fixed order. For each property that may be null it chooses between a value-less and a valued
 * overload of AddInParameter. MapDbParameterToBusinessEntityProperty holds the reverse table as
 * string cases, so the two methods share no state but must agree on every parameter name. Adding,
 * renaming or dropping a column means editing both methods and the stored procedure together.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory used by the update method of the InstrumentImportTemplate data access
    /// component to map the properties of a business entity
    /// <see cref="InstrumentImportTemplate"/> to database columns in the
    /// [InstrumentImportTemplate] table. Also includes a mapping
    /// of database parameters to business entity properties, which is
    /// used if an exception occurs, and is is thrown by the provider.
    /// </summary>
    internal class InstrumentImportTemplateUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InstrumentImportTemplate>
    {
        /// <summary>
        /// For a given business entity, it constructs a Database.DbCommand with the
        /// needed parameters to pass to the server.
        /// </summary>
        /// <param name="db">The MS Enterprise Library
        /// Microsoft.Practices.EnterpriseLibrary.Data.Database
        /// object being used by the provider.</param>
        /// <param name="instrumentImportTemplate">The instrumentImportTemplate business entity.</param>
        /// <returns>DbCommand with parameters for the server.</returns>
        public DbCommand ConstructUpdateCommand(Database db, InstrumentImportTemplate instrumentImportTemplate)
        {
            // The command is only built here, not executed. It carries the procedure name and the
            // parameters added below, and this method opens no connection.
            DbCommand updateCommand = db.GetStoredProcCommand("UpdateInstrumentImportTemplate");
            // The identifier and locationID have no null check and are always passed with the
            // entity's value. Every later parameter goes through a null branch instead.
            db.AddInParameter(updateCommand, "instrumentImportTemplateID", DbType.Int32, instrumentImportTemplate.InstrumentImportTemplateID);
            db.AddInParameter(updateCommand, "locationID", DbType.Int32, instrumentImportTemplate.LocationID);
            // Each nullable property follows the same pattern. On null, the three-argument
            // AddInParameter overload declares the parameter with its name and DbType but passes
            // no value; otherwise the four-argument overload passes the value. Both branches use
            // the same name and DbType, so the command ends up with the same parameter list
            // whichever properties are empty.
            if(instrumentImportTemplate.TemplateName == null)
            {
                // No value is passed on this path, so how the server sees the parameter depends on
                // the provider behind db rather than on anything in this method.
                db.AddInParameter(updateCommand, "templateName", DbType.String);
            }
            else
            {
                // An empty string is not null, so it takes this branch. It is sent as an empty
                // string, not as a missing value.
                db.AddInParameter(updateCommand, "templateName", DbType.String, instrumentImportTemplate.TemplateName);
            }
            // For a Boolean setting, false is a real value and takes the second branch. Only null
            // takes the value-less overload.
            if(instrumentImportTemplate.IsSequential == null)
            {
                db.AddInParameter(updateCommand, "isSequential", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(updateCommand, "isSequential", DbType.Boolean, instrumentImportTemplate.IsSequential);
            }
            if(instrumentImportTemplate.IsRunNumberFileName == null)
            {
                db.AddInParameter(updateCommand, "isRunNumberFileName", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(updateCommand, "isRunNumberFileName", DbType.Boolean, instrumentImportTemplate.IsRunNumberFileName);
            }
            // Zero is a real value here: a SkipLines of 0 goes through the else branch and is sent
            // as 0. So 0 and null reach the command as different parameter states.
            if(instrumentImportTemplate.SkipLines == null)
            {
                db.AddInParameter(updateCommand, "skipLines", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "skipLines", DbType.Int32, instrumentImportTemplate.SkipLines);
            }
            if(instrumentImportTemplate.TakeLines == null)
            {
                db.AddInParameter(updateCommand, "takeLines", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "takeLines", DbType.Int32, instrumentImportTemplate.TakeLines);
            }
            if(instrumentImportTemplate.JobNumberCell == null)
            {
                db.AddInParameter(updateCommand, "jobNumberCell", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "jobNumberCell", DbType.String, instrumentImportTemplate.JobNumberCell);
            }
            if(instrumentImportTemplate.RunNumberCell == null)
            {
                db.AddInParameter(updateCommand, "runNumberCell", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "runNumberCell", DbType.String, instrumentImportTemplate.RunNumberCell);
            }
            if(instrumentImportTemplate.ClientNumberCell == null)
            {
                db.AddInParameter(updateCommand, "clientNumberCell", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "clientNumberCell", DbType.String, instrumentImportTemplate.ClientNumberCell);
            }
            if(instrumentImportTemplate.DateTimeCell == null)
            {
                db.AddInParameter(updateCommand, "dateTimeCell", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "dateTimeCell", DbType.String, instrumentImportTemplate.DateTimeCell);
            }
            // Each offset is declared with the DbType on its own line. The mapper below carries
            // only names, not types, so a type change is made only here and in the stored
            // procedure.
            if(instrumentImportTemplate.ColumnHeaderRowOffset == null)
            {
                db.AddInParameter(updateCommand, "columnHeaderRowOffset", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "columnHeaderRowOffset", DbType.Int32, instrumentImportTemplate.ColumnHeaderRowOffset);
            }
            if(instrumentImportTemplate.UnitsHeaderRowOffset == null)
            {
                db.AddInParameter(updateCommand, "unitsHeaderRowOffset", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "unitsHeaderRowOffset", DbType.Int32, instrumentImportTemplate.UnitsHeaderRowOffset);
            }
            if(instrumentImportTemplate.DataStartRowOffset == null)
            {
                db.AddInParameter(updateCommand, "dataStartRowOffset", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "dataStartRowOffset", DbType.Int32, instrumentImportTemplate.DataStartRowOffset);
            }
            if(instrumentImportTemplate.SequentialDataBlockStartString == null)
            {
                db.AddInParameter(updateCommand, "sequentialDataBlockStartString", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequentialDataBlockStartString", DbType.String, instrumentImportTemplate.SequentialDataBlockStartString);
            }
            if(instrumentImportTemplate.SequentialColumnNameOffset == null)
            {
                db.AddInParameter(updateCommand, "sequentialColumnNameOffset", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequentialColumnNameOffset", DbType.String, instrumentImportTemplate.SequentialColumnNameOffset);
            }
            if(instrumentImportTemplate.SequentialResultOffset == null)
            {
                db.AddInParameter(updateCommand, "sequentialResultOffset", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequentialResultOffset", DbType.Int32, instrumentImportTemplate.SequentialResultOffset);
            }
            if(instrumentImportTemplate.SequentialSampleNameRowOffset == null)
            {
                db.AddInParameter(updateCommand, "sequentialSampleNameRowOffset", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequentialSampleNameRowOffset", DbType.Int32, instrumentImportTemplate.SequentialSampleNameRowOffset);
            }
            // The parameter and property names are spelled "Sequantial" here and in the matching
            // mapper case. The lookup there is exact, so renaming any one of them without the
            // others makes the mapper throw for this parameter.
            if(instrumentImportTemplate.SequantialSampleNameColumnOffset == null)
            {
                db.AddInParameter(updateCommand, "sequantialSampleNameColumnOffset", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequantialSampleNameColumnOffset", DbType.Int32, instrumentImportTemplate.SequantialSampleNameColumnOffset);
            }
            if(instrumentImportTemplate.SequentialUnitsOffset == null)
            {
                db.AddInParameter(updateCommand, "sequentialUnitsOffset", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequentialUnitsOffset", DbType.Int32, instrumentImportTemplate.SequentialUnitsOffset);
            }
            // Delimiters and the other text settings below are passed exactly as the entity holds
            // them. This method does not check, trim or interpret their content, including the
            // regex filter strings.
            if(instrumentImportTemplate.Delimiters == null)
            {
                db.AddInParameter(updateCommand, "delimiters", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "delimiters", DbType.String, instrumentImportTemplate.Delimiters);
            }
            if(instrumentImportTemplate.JobNameColumnName == null)
            {
                db.AddInParameter(updateCommand, "jobNameColumnName", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "jobNameColumnName", DbType.String, instrumentImportTemplate.JobNameColumnName);
            }
            if(instrumentImportTemplate.JobNameRegexFilter == null)
            {
                db.AddInParameter(updateCommand, "jobNameRegexFilter", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "jobNameRegexFilter", DbType.String, instrumentImportTemplate.JobNameRegexFilter);
            }
            // The audit fields are copied from the entity as they stand, and this method stamps no
            // time or user itself. The caller must set LastUpdatedOn and LastUpdatedBy beforehand
            // if they should change.
            if(instrumentImportTemplate.LastUpdatedOn == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedOn", DbType.DateTime, instrumentImportTemplate.LastUpdatedOn);
            }
            if(instrumentImportTemplate.LastUpdatedBy == null)
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "lastUpdatedBy", DbType.String, instrumentImportTemplate.LastUpdatedBy);
            }
            // createdOn and createdBy are also sent on update, so whatever the entity holds for
            // them reaches the procedure. A null here produces the value-less parameter, not the
            // row's stored creation values.
            if(instrumentImportTemplate.CreatedOn == null)
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdOn", DbType.DateTime, instrumentImportTemplate.CreatedOn);
            }
            if(instrumentImportTemplate.CreatedBy == null)
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "createdBy", DbType.String, instrumentImportTemplate.CreatedBy);
            }
            if(instrumentImportTemplate.SequenceNumberColumnName == null)
            {
                db.AddInParameter(updateCommand, "sequenceNumberColumnName", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequenceNumberColumnName", DbType.String, instrumentImportTemplate.SequenceNumberColumnName);
            }
            if(instrumentImportTemplate.SequenceNumberRegexFilter == null)
            {
                db.AddInParameter(updateCommand, "sequenceNumberRegexFilter", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequenceNumberRegexFilter", DbType.String, instrumentImportTemplate.SequenceNumberRegexFilter);
            }
            // sampleNameColumnIndex uses the same null test as the offsets. An index of 0 is sent
            // as 0 and stays distinct from an unset index.
            if(instrumentImportTemplate.SampleNameColumnIndex == null)
            {
                db.AddInParameter(updateCommand, "sampleNameColumnIndex", DbType.Int32);
            }
            else
            {
                db.AddInParameter(updateCommand, "sampleNameColumnIndex", DbType.Int32, instrumentImportTemplate.SampleNameColumnIndex);
            }
            if(instrumentImportTemplate.TakeUntil == null)
            {
                db.AddInParameter(updateCommand, "takeUntil", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "takeUntil", DbType.String, instrumentImportTemplate.TakeUntil);
            }
            if(instrumentImportTemplate.FilterCharacters == null)
            {
                db.AddInParameter(updateCommand, "filterCharacters", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "filterCharacters", DbType.String, instrumentImportTemplate.FilterCharacters);
            }
            if(instrumentImportTemplate.ExcludeColumns == null)
            {
                db.AddInParameter(updateCommand, "excludeColumns", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "excludeColumns", DbType.String, instrumentImportTemplate.ExcludeColumns);
            }
            if(instrumentImportTemplate.ColumnNameRegexFilter == null)
            {
                db.AddInParameter(updateCommand, "columnNameRegexFilter", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "columnNameRegexFilter", DbType.String, instrumentImportTemplate.ColumnNameRegexFilter);
            }
            if(instrumentImportTemplate.SequentialDataBlockTakeUntil == null)
            {
                db.AddInParameter(updateCommand, "sequentialDataBlockTakeUntil", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "sequentialDataBlockTakeUntil", DbType.String, instrumentImportTemplate.SequentialDataBlockTakeUntil);
            }
            if(instrumentImportTemplate.ResultRegexFilter == null)
            {
                db.AddInParameter(updateCommand, "resultRegexFilter", DbType.String);
            }
            else
            {
                db.AddInParameter(updateCommand, "resultRegexFilter", DbType.String, instrumentImportTemplate.ResultRegexFilter);
            }
            // The returned command holds 36 parameters: instrumentImportTemplateID, locationID and
            // the 34 null-checked ones. That is one for each case in the mapper below, in the same
            // order.
            return updateCommand;
        }

        /// <summary>
        /// Maps the names of the parameters to update a [InstrumentImportTemplate] in the database to
        /// properties of the <see cref="InstrumentImportTemplate"/> business entity.
        /// Since the parameters are built in <see cref="ConstructUpdateCommand"/>
        /// from the properties of InstrumentImportTemplate, this is basically a hand-reversed
        /// list of the properties.
        /// This list is also used if a database exception
        /// is thrown during the update, where the database command
        /// object is inaccessible.
        /// </summary>
        /// <param name="dbParameter">Name of the parameter in the database.</param>
        /// <returns>Name of the instrumentImportTemplate property in the business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch compares strings exactly and case-sensitively, so only the camel-case
            // names used in ConstructUpdateCommand match. For example, "skipLines" returns
            // "SkipLines", while "SkipLines" or "skiplines" falls through to default and throws.
            switch (dbParameter)
            {
                // Each case returns the parameter name with its first letter upper-cased. That is
                // the whole transformation, kept by hand for all 36 parameters, so a new parameter
                // needs a new case here.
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
                // A null dbParameter matches no case and also ends here, because a string switch
                // compares by equality and no case label is null.
                default:
                    // The second argument of ArgumentException is the parameter name, so the
                    // unmatched dbParameter is carried in ParamName. The message text comes from
                    // the resource string, formatted with the current culture.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
