/*
 * Maps one row of an instrument-import-template search result onto a new InstrumentImportTemplate,
 * including the RCount column that the by-ID factory does not read. Each column is found by name
 * and copied with the getter for its type. When a column holds DBNull, the property keeps its
 * initial value. Construct works on the reader's current row and leaves advancing the reader to
 * the caller, with one call per row. Every row of the search result must carry RCount, because it
 * is looked up like any other column.
 */
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// No state, so one instance can map any number of rows and be shared between calls.
    /// </summary>
    internal class GetInstrumentImportTemplateSearchFactory: IDomainObjectFactory<InstrumentImportTemplate>
    {
        #region IDomainObjectFactory<InstrumentImportTemplate> Members

        /// <summary>
        /// GetOrdinal throws if the search result lacks any named column, RCount included, so the
        /// result set must return all of them.
        /// </summary>
        public InstrumentImportTemplate Construct(IDataReader reader)
        {
            // DBNull columns are skipped, leaving the property at the value a new
            // InstrumentImportTemplate has.
            InstrumentImportTemplate entity = new InstrumentImportTemplate();
        
            // RCount comes first but is handled like any other column. It is read as an Int32 and
            // copied onto this row's entity, so it is stored once per entity rather than once per
            // result set.
            int idxRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(idxRCount))
                entity.RCount = reader.GetInt32(idxRCount);
        
            int idxInstrumentImportTemplateID = reader.GetOrdinal("InstrumentImportTemplateID");
            if (!reader.IsDBNull(idxInstrumentImportTemplateID))
                entity.InstrumentImportTemplateID = reader.GetInt32(idxInstrumentImportTemplateID);

            int idxLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(idxLocationID))
                entity.LocationID = reader.GetInt32(idxLocationID);

            int idxTemplateName = reader.GetOrdinal("TemplateName");
            if (!reader.IsDBNull(idxTemplateName))
                entity.TemplateName = reader.GetString(idxTemplateName);

            // The two flags use GetBoolean, which does no conversion, so an integer column here
            // would make the getter throw.
            int idxIsSequential = reader.GetOrdinal("IsSequential");
            if (!reader.IsDBNull(idxIsSequential))
                entity.IsSequential = reader.GetBoolean(idxIsSequential);

            int idxIsRunNumberFileName = reader.GetOrdinal("IsRunNumberFileName");
            if (!reader.IsDBNull(idxIsRunNumberFileName))
                entity.IsRunNumberFileName = reader.GetBoolean(idxIsRunNumberFileName);

            // Line counts and row offsets are copied as they come, with no range check; zero or
            // negative values reach the entity unchanged.
            int idxSkipLines = reader.GetOrdinal("SkipLines");
            if (!reader.IsDBNull(idxSkipLines))
                entity.SkipLines = reader.GetInt32(idxSkipLines);

            int idxTakeLines = reader.GetOrdinal("TakeLines");
            if (!reader.IsDBNull(idxTakeLines))
                entity.TakeLines = reader.GetInt32(idxTakeLines);

            int idxJobNumberCell = reader.GetOrdinal("JobNumberCell");
            if (!reader.IsDBNull(idxJobNumberCell))
                entity.JobNumberCell = reader.GetString(idxJobNumberCell);

            int idxRunNumberCell = reader.GetOrdinal("RunNumberCell");
            if (!reader.IsDBNull(idxRunNumberCell))
                entity.RunNumberCell = reader.GetString(idxRunNumberCell);

            int idxClientNumberCell = reader.GetOrdinal("ClientNumberCell");
            if (!reader.IsDBNull(idxClientNumberCell))
                entity.ClientNumberCell = reader.GetString(idxClientNumberCell);

            int idxDateTimeCell = reader.GetOrdinal("DateTimeCell");
            if (!reader.IsDBNull(idxDateTimeCell))
                entity.DateTimeCell = reader.GetString(idxDateTimeCell);

            int idxColumnHeaderRowOffset = reader.GetOrdinal("ColumnHeaderRowOffset");
            if (!reader.IsDBNull(idxColumnHeaderRowOffset))
                entity.ColumnHeaderRowOffset = reader.GetInt32(idxColumnHeaderRowOffset);

            int idxUnitsHeaderRowOffset = reader.GetOrdinal("UnitsHeaderRowOffset");
            if (!reader.IsDBNull(idxUnitsHeaderRowOffset))
                entity.UnitsHeaderRowOffset = reader.GetInt32(idxUnitsHeaderRowOffset);

            int idxDataStartRowOffset = reader.GetOrdinal("DataStartRowOffset");
            if (!reader.IsDBNull(idxDataStartRowOffset))
                entity.DataStartRowOffset = reader.GetInt32(idxDataStartRowOffset);

            int idxSequentialDataBlockStartString = reader.GetOrdinal("SequentialDataBlockStartString");
            if (!reader.IsDBNull(idxSequentialDataBlockStartString))
                entity.SequentialDataBlockStartString = reader.GetString(idxSequentialDataBlockStartString);

            // This is the only sequential offset read as a string. The column type and this getter
            // must agree.
            int idxSequentialColumnNameOffset = reader.GetOrdinal("SequentialColumnNameOffset");
            if (!reader.IsDBNull(idxSequentialColumnNameOffset))
                entity.SequentialColumnNameOffset = reader.GetString(idxSequentialColumnNameOffset);

            int idxSequentialResultOffset = reader.GetOrdinal("SequentialResultOffset");
            if (!reader.IsDBNull(idxSequentialResultOffset))
                entity.SequentialResultOffset = reader.GetInt32(idxSequentialResultOffset);

            int idxSequentialSampleNameRowOffset = reader.GetOrdinal("SequentialSampleNameRowOffset");
            if (!reader.IsDBNull(idxSequentialSampleNameRowOffset))
                entity.SequentialSampleNameRowOffset = reader.GetInt32(idxSequentialSampleNameRowOffset);

            // The column literal must stay as written, so that it matches both the result set and
            // the entity property SequantialSampleNameColumnOffset.
            int idxSequantialSampleNameColumnOffset = reader.GetOrdinal("SequantialSampleNameColumnOffset");
            if (!reader.IsDBNull(idxSequantialSampleNameColumnOffset))
                entity.SequantialSampleNameColumnOffset = reader.GetInt32(idxSequantialSampleNameColumnOffset);

            int idxSequentialUnitsOffset = reader.GetOrdinal("SequentialUnitsOffset");
            if (!reader.IsDBNull(idxSequentialUnitsOffset))
                entity.SequentialUnitsOffset = reader.GetInt32(idxSequentialUnitsOffset);

            // Text settings such as Delimiters and the regex filters are stored raw; no pattern is
            // compiled or checked while mapping.
            int idxDelimiters = reader.GetOrdinal("Delimiters");
            if (!reader.IsDBNull(idxDelimiters))
                entity.Delimiters = reader.GetString(idxDelimiters);

            int idxJobNameColumnName = reader.GetOrdinal("JobNameColumnName");
            if (!reader.IsDBNull(idxJobNameColumnName))
                entity.JobNameColumnName = reader.GetString(idxJobNameColumnName);

            int idxJobNameRegexFilter = reader.GetOrdinal("JobNameRegexFilter");
            if (!reader.IsDBNull(idxJobNameRegexFilter))
                entity.JobNameRegexFilter = reader.GetString(idxJobNameRegexFilter);

            // The audit fields read the two dates through GetDateTime and the two user names
            // through GetString.
            int idxLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(idxLastUpdatedOn))
                entity.LastUpdatedOn = reader.GetDateTime(idxLastUpdatedOn);

            int idxLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(idxLastUpdatedBy))
                entity.LastUpdatedBy = reader.GetString(idxLastUpdatedBy);

            int idxCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(idxCreatedOn))
                entity.CreatedOn = reader.GetDateTime(idxCreatedOn);

            int idxCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(idxCreatedBy))
                entity.CreatedBy = reader.GetString(idxCreatedBy);

            int idxSequenceNumberColumnName = reader.GetOrdinal("SequenceNumberColumnName");
            if (!reader.IsDBNull(idxSequenceNumberColumnName))
                entity.SequenceNumberColumnName = reader.GetString(idxSequenceNumberColumnName);

            int idxSequenceNumberRegexFilter = reader.GetOrdinal("SequenceNumberRegexFilter");
            if (!reader.IsDBNull(idxSequenceNumberRegexFilter))
                entity.SequenceNumberRegexFilter = reader.GetString(idxSequenceNumberRegexFilter);

            // SampleNameColumnIndex is an integer, unlike the name-based column settings around
            // it, and it is stored without a bounds check.
            int idxSampleNameColumnIndex = reader.GetOrdinal("SampleNameColumnIndex");
            if (!reader.IsDBNull(idxSampleNameColumnIndex))
                entity.SampleNameColumnIndex = reader.GetInt32(idxSampleNameColumnIndex);

            int idxTakeUntil = reader.GetOrdinal("TakeUntil");
            if (!reader.IsDBNull(idxTakeUntil))
                entity.TakeUntil = reader.GetString(idxTakeUntil);

            int idxFilterCharacters = reader.GetOrdinal("FilterCharacters");
            if (!reader.IsDBNull(idxFilterCharacters))
                entity.FilterCharacters = reader.GetString(idxFilterCharacters);

            int idxExcludeColumns = reader.GetOrdinal("ExcludeColumns");
            if (!reader.IsDBNull(idxExcludeColumns))
                entity.ExcludeColumns = reader.GetString(idxExcludeColumns);

            int idxColumnNameRegexFilter = reader.GetOrdinal("ColumnNameRegexFilter");
            if (!reader.IsDBNull(idxColumnNameRegexFilter))
                entity.ColumnNameRegexFilter = reader.GetString(idxColumnNameRegexFilter);

            int idxSequentialDataBlockTakeUntil = reader.GetOrdinal("SequentialDataBlockTakeUntil");
            if (!reader.IsDBNull(idxSequentialDataBlockTakeUntil))
                entity.SequentialDataBlockTakeUntil = reader.GetString(idxSequentialDataBlockTakeUntil);

            int idxResultRegexFilter = reader.GetOrdinal("ResultRegexFilter");
            if (!reader.IsDBNull(idxResultRegexFilter))
                entity.ResultRegexFilter = reader.GetString(idxResultRegexFilter);

            // Apart from RCount, this reads the same columns with the same getters as the by-ID
            // factory, so the two fill entities alike.
            return entity;
        }

        #endregion
    }
}
