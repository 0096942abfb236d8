/*
 * Turns the row a data reader is currently on into a new InstrumentImportTemplate. Construct looks
 * up each column by name, tests it for NULL and, only when it holds a value, copies it into the
 * matching property with the getter for that column's type. The reader must already be positioned
 * on a row. Construct does not advance it, so the caller drives the loop and calls Construct once
 * per row. A NULL column leaves its property at the value the new object starts with.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no fields, so one instance can build any number of rows without carrying anything over
    /// from one call to the next.
    /// </summary>
    internal class GetAllFromInstrumentImportTemplateFactory : IDomainObjectFactory<InstrumentImportTemplate>
    {
        /// <summary>
        /// Columns are found by name rather than by position, so the order of columns in the result
        /// set does not matter. Every name looked up below must still be present in it.
        /// </summary>
        public InstrumentImportTemplate Construct(IDataReader reader)
        {
            // A fresh entity per call, so objects returned for different rows never share state.
            InstrumentImportTemplate retval = new InstrumentImportTemplate();

			// The IsDBNull test comes before each typed getter because GetInt32, GetString and the
			// others have no way to return NULL. Skipping the assignment keeps the property at its
			// starting value instead.
			int instrumentImportTemplateIDOrdinal = reader.GetOrdinal("InstrumentImportTemplateID");
			if (!(reader.IsDBNull(instrumentImportTemplateIDOrdinal)))
			    retval.InstrumentImportTemplateID = reader.GetInt32(instrumentImportTemplateIDOrdinal);
            
			// LocationID follows the same three-step pattern; each later column repeats it with
			// only the name, property and getter changing.
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!(reader.IsDBNull(locationIDOrdinal)))
			    retval.LocationID = reader.GetInt32(locationIDOrdinal);
            
			int templateNameOrdinal = reader.GetOrdinal("TemplateName");
			if (!(reader.IsDBNull(templateNameOrdinal)))
			    retval.TemplateName = reader.GetString(templateNameOrdinal);
            
			// GetBoolean is used here and for IsRunNumberFileName, so both columns must come back
			// as a boolean or bit type.
			int isSequentialOrdinal = reader.GetOrdinal("IsSequential");
			if (!(reader.IsDBNull(isSequentialOrdinal)))
			    retval.IsSequential = reader.GetBoolean(isSequentialOrdinal);
            
			int isRunNumberFileNameOrdinal = reader.GetOrdinal("IsRunNumberFileName");
			if (!(reader.IsDBNull(isRunNumberFileNameOrdinal)))
			    retval.IsRunNumberFileName = reader.GetBoolean(isRunNumberFileNameOrdinal);
            
			// SkipLines and TakeLines are read as 32-bit integers. A column of another numeric
			// type would not match GetInt32.
			int skipLinesOrdinal = reader.GetOrdinal("SkipLines");
			if (!(reader.IsDBNull(skipLinesOrdinal)))
			    retval.SkipLines = reader.GetInt32(skipLinesOrdinal);
            
			int takeLinesOrdinal = reader.GetOrdinal("TakeLines");
			if (!(reader.IsDBNull(takeLinesOrdinal)))
			    retval.TakeLines = reader.GetInt32(takeLinesOrdinal);
            
			// The four cell columns, for job number, run number, client number and date/time, are
			// all read as text with GetString, not as numbers.
			int jobNumberCellOrdinal = reader.GetOrdinal("JobNumberCell");
			if (!(reader.IsDBNull(jobNumberCellOrdinal)))
			    retval.JobNumberCell = reader.GetString(jobNumberCellOrdinal);
            
			int runNumberCellOrdinal = reader.GetOrdinal("RunNumberCell");
			if (!(reader.IsDBNull(runNumberCellOrdinal)))
			    retval.RunNumberCell = reader.GetString(runNumberCellOrdinal);
            
			int clientNumberCellOrdinal = reader.GetOrdinal("ClientNumberCell");
			if (!(reader.IsDBNull(clientNumberCellOrdinal)))
			    retval.ClientNumberCell = reader.GetString(clientNumberCellOrdinal);
            
			int dateTimeCellOrdinal = reader.GetOrdinal("DateTimeCell");
			if (!(reader.IsDBNull(dateTimeCellOrdinal)))
			    retval.DateTimeCell = reader.GetString(dateTimeCellOrdinal);
            
			// ColumnHeaderRowOffset, UnitsHeaderRowOffset and DataStartRowOffset are integers. A
			// NULL in any of them leaves the property at its initial value rather than zero being
			// assigned here.
			int columnHeaderRowOffsetOrdinal = reader.GetOrdinal("ColumnHeaderRowOffset");
			if (!(reader.IsDBNull(columnHeaderRowOffsetOrdinal)))
			    retval.ColumnHeaderRowOffset = reader.GetInt32(columnHeaderRowOffsetOrdinal);
            
			int unitsHeaderRowOffsetOrdinal = reader.GetOrdinal("UnitsHeaderRowOffset");
			if (!(reader.IsDBNull(unitsHeaderRowOffsetOrdinal)))
			    retval.UnitsHeaderRowOffset = reader.GetInt32(unitsHeaderRowOffsetOrdinal);
            
			int dataStartRowOffsetOrdinal = reader.GetOrdinal("DataStartRowOffset");
			if (!(reader.IsDBNull(dataStartRowOffsetOrdinal)))
			    retval.DataStartRowOffset = reader.GetInt32(dataStartRowOffsetOrdinal);
            
			int sequentialDataBlockStartStringOrdinal = reader.GetOrdinal("SequentialDataBlockStartString");
			if (!(reader.IsDBNull(sequentialDataBlockStartStringOrdinal)))
			    retval.SequentialDataBlockStartString = reader.GetString(sequentialDataBlockStartStringOrdinal);
            
			// SequentialColumnNameOffset is read with GetString, while the neighbouring Sequential
			// offsets use GetInt32, so its column is expected to hold text.
			int sequentialColumnNameOffsetOrdinal = reader.GetOrdinal("SequentialColumnNameOffset");
			if (!(reader.IsDBNull(sequentialColumnNameOffsetOrdinal)))
			    retval.SequentialColumnNameOffset = reader.GetString(sequentialColumnNameOffsetOrdinal);
            
			int sequentialResultOffsetOrdinal = reader.GetOrdinal("SequentialResultOffset");
			if (!(reader.IsDBNull(sequentialResultOffsetOrdinal)))
			    retval.SequentialResultOffset = reader.GetInt32(sequentialResultOffsetOrdinal);
            
			int sequentialSampleNameRowOffsetOrdinal = reader.GetOrdinal("SequentialSampleNameRowOffset");
			if (!(reader.IsDBNull(sequentialSampleNameRowOffsetOrdinal)))
			    retval.SequentialSampleNameRowOffset = reader.GetInt32(sequentialSampleNameRowOffsetOrdinal);
            
			// The string passed to GetOrdinal has to match the result-set column exactly as
			// written. Renaming the column or this literal alone would make the lookup fail.
			int sequantialSampleNameColumnOffsetOrdinal = reader.GetOrdinal("SequantialSampleNameColumnOffset");
			if (!(reader.IsDBNull(sequantialSampleNameColumnOffsetOrdinal)))
			    retval.SequantialSampleNameColumnOffset = reader.GetInt32(sequantialSampleNameColumnOffsetOrdinal);
            
			int sequentialUnitsOffsetOrdinal = reader.GetOrdinal("SequentialUnitsOffset");
			if (!(reader.IsDBNull(sequentialUnitsOffsetOrdinal)))
			    retval.SequentialUnitsOffset = reader.GetInt32(sequentialUnitsOffsetOrdinal);
            
			// Delimiters is copied as a single string, and any splitting into separate characters
			// happens outside this method.
			int delimitersOrdinal = reader.GetOrdinal("Delimiters");
			if (!(reader.IsDBNull(delimitersOrdinal)))
			    retval.Delimiters = reader.GetString(delimitersOrdinal);
            
			int jobNameColumnNameOrdinal = reader.GetOrdinal("JobNameColumnName");
			if (!(reader.IsDBNull(jobNameColumnNameOrdinal)))
			    retval.JobNameColumnName = reader.GetString(jobNameColumnNameOrdinal);
            
			int jobNameRegexFilterOrdinal = reader.GetOrdinal("JobNameRegexFilter");
			if (!(reader.IsDBNull(jobNameRegexFilterOrdinal)))
			    retval.JobNameRegexFilter = reader.GetString(jobNameRegexFilterOrdinal);
            
			// The explicit cast wraps the DateTime for the nullable property. A NULL column skips
			// the assignment, so the property keeps its starting value instead of getting
			// DateTime.MinValue.
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!(reader.IsDBNull(lastUpdatedOnOrdinal)))
			    retval.LastUpdatedOn = (DateTime?)reader.GetDateTime(lastUpdatedOnOrdinal);
            
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!(reader.IsDBNull(lastUpdatedByOrdinal)))
			    retval.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            
			// CreatedOn and CreatedBy use the same nullable-date and string handling as the
			// LastUpdated pair above.
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!(reader.IsDBNull(createdOnOrdinal)))
			    retval.CreatedOn = (DateTime?)reader.GetDateTime(createdOnOrdinal);
            
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!(reader.IsDBNull(createdByOrdinal)))
			    retval.CreatedBy = reader.GetString(createdByOrdinal);
            
			// The remaining columns, from SequenceNumberColumnName to ResultRegexFilter, are all
			// strings except SampleNameColumnIndex, which is read with GetInt32.
			int sequenceNumberColumnNameOrdinal = reader.GetOrdinal("SequenceNumberColumnName");
			if (!(reader.IsDBNull(sequenceNumberColumnNameOrdinal)))
			    retval.SequenceNumberColumnName = reader.GetString(sequenceNumberColumnNameOrdinal);
            
			int sequenceNumberRegexFilterOrdinal = reader.GetOrdinal("SequenceNumberRegexFilter");
			if (!(reader.IsDBNull(sequenceNumberRegexFilterOrdinal)))
			    retval.SequenceNumberRegexFilter = reader.GetString(sequenceNumberRegexFilterOrdinal);
            
			int sampleNameColumnIndexOrdinal = reader.GetOrdinal("SampleNameColumnIndex");
			if (!(reader.IsDBNull(sampleNameColumnIndexOrdinal)))
			    retval.SampleNameColumnIndex = reader.GetInt32(sampleNameColumnIndexOrdinal);
            
			int takeUntilOrdinal = reader.GetOrdinal("TakeUntil");
			if (!(reader.IsDBNull(takeUntilOrdinal)))
			    retval.TakeUntil = reader.GetString(takeUntilOrdinal);
            
			int filterCharactersOrdinal = reader.GetOrdinal("FilterCharacters");
			if (!(reader.IsDBNull(filterCharactersOrdinal)))
			    retval.FilterCharacters = reader.GetString(filterCharactersOrdinal);
            
			int excludeColumnsOrdinal = reader.GetOrdinal("ExcludeColumns");
			if (!(reader.IsDBNull(excludeColumnsOrdinal)))
			    retval.ExcludeColumns = reader.GetString(excludeColumnsOrdinal);
            
			int columnNameRegexFilterOrdinal = reader.GetOrdinal("ColumnNameRegexFilter");
			if (!(reader.IsDBNull(columnNameRegexFilterOrdinal)))
			    retval.ColumnNameRegexFilter = reader.GetString(columnNameRegexFilterOrdinal);
            
			int sequentialDataBlockTakeUntilOrdinal = reader.GetOrdinal("SequentialDataBlockTakeUntil");
			if (!(reader.IsDBNull(sequentialDataBlockTakeUntilOrdinal)))
			    retval.SequentialDataBlockTakeUntil = reader.GetString(sequentialDataBlockTakeUntilOrdinal);
            
			int resultRegexFilterOrdinal = reader.GetOrdinal("ResultRegexFilter");
			if (!(reader.IsDBNull(resultRegexFilterOrdinal)))
			    retval.ResultRegexFilter = reader.GetString(resultRegexFilterOrdinal);
            

            // Returned with every non-NULL column copied; the reader stays on the same row.
            return retval;
        }
    }
}
