/*
 * Maps one row of an instrument-import-template result set onto a new InstrumentImportTemplate.
 * Construct reads only the current row and looks each column up by name. It copies a value with
 * the matching typed getter unless the value is DBNull. The caller owns the reader: it must
 * position it with Read before each call and dispose of it afterwards. The columns match those
 * read by GetInstrumentImportTemplateSearchFactory except RCount, which is not read here, so a
 * result set without RCount is accepted.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Text;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and stateless; the same instance can be reused for any number of rows.
    /// </summary>
    internal sealed class GetInstrumentImportTemplateByInstrumentImportTemplateIDFactory : IDomainObjectFactory<InstrumentImportTemplate>
    {
        /// <summary>
        /// Returns a fresh entity per row. If any named column is absent from the result set,
        /// GetOrdinal throws before the return, so a partly filled entity never reaches the caller.
        /// </summary>
        public InstrumentImportTemplate Construct( IDataReader reader )
        {
            // Columns holding DBNull leave the matching property at the new entity's initial
            // value.
            InstrumentImportTemplate entity = new InstrumentImportTemplate( );
            int idxInstrumentImportTemplateID = reader.GetOrdinal( "InstrumentImportTemplateID" );
            if( ! reader.IsDBNull( idxInstrumentImportTemplateID ) )
               entity.InstrumentImportTemplateID  = reader.GetInt32( idxInstrumentImportTemplateID );

            int idxLocationID = reader.GetOrdinal( "LocationID" );
            if( ! reader.IsDBNull( idxLocationID ) )
               entity.LocationID  = reader.GetInt32( idxLocationID );

            int idxTemplateName = reader.GetOrdinal( "TemplateName" );
            if( ! reader.IsDBNull( idxTemplateName ) )
               entity.TemplateName  = reader.GetString( idxTemplateName );

            // IsSequential and IsRunNumberFileName go through GetBoolean, which does no
            // conversion, so their columns must come back as a Boolean type.
            int idxIsSequential = reader.GetOrdinal( "IsSequential" );
            if( ! reader.IsDBNull( idxIsSequential ) )
               entity.IsSequential  = reader.GetBoolean( idxIsSequential );

            int idxIsRunNumberFileName = reader.GetOrdinal( "IsRunNumberFileName" );
            if( ! reader.IsDBNull( idxIsRunNumberFileName ) )
               entity.IsRunNumberFileName  = reader.GetBoolean( idxIsRunNumberFileName );

            // SkipLines and TakeLines are copied as plain integers. Nothing here checks their
            // range, so a zero or negative value passes through unchanged.
            int idxSkipLines = reader.GetOrdinal( "SkipLines" );
            if( ! reader.IsDBNull( idxSkipLines ) )
               entity.SkipLines  = reader.GetInt32( idxSkipLines );

            int idxTakeLines = reader.GetOrdinal( "TakeLines" );
            if( ! reader.IsDBNull( idxTakeLines ) )
               entity.TakeLines  = reader.GetInt32( idxTakeLines );

            int idxJobNumberCell = reader.GetOrdinal( "JobNumberCell" );
            if( ! reader.IsDBNull( idxJobNumberCell ) )
               entity.JobNumberCell  = reader.GetString( idxJobNumberCell );

            int idxRunNumberCell = reader.GetOrdinal( "RunNumberCell" );
            if( ! reader.IsDBNull( idxRunNumberCell ) )
               entity.RunNumberCell  = reader.GetString( idxRunNumberCell );

            int idxClientNumberCell = reader.GetOrdinal( "ClientNumberCell" );
            if( ! reader.IsDBNull( idxClientNumberCell ) )
               entity.ClientNumberCell  = reader.GetString( idxClientNumberCell );

            int idxDateTimeCell = reader.GetOrdinal( "DateTimeCell" );
            if( ! reader.IsDBNull( idxDateTimeCell ) )
               entity.DateTimeCell  = reader.GetString( idxDateTimeCell );

            // The three row offsets are stored as read. They are not checked against each other or
            // against SkipLines and TakeLines.
            int idxColumnHeaderRowOffset = reader.GetOrdinal( "ColumnHeaderRowOffset" );
            if( ! reader.IsDBNull( idxColumnHeaderRowOffset ) )
               entity.ColumnHeaderRowOffset  = reader.GetInt32( idxColumnHeaderRowOffset );

            int idxUnitsHeaderRowOffset = reader.GetOrdinal( "UnitsHeaderRowOffset" );
            if( ! reader.IsDBNull( idxUnitsHeaderRowOffset ) )
               entity.UnitsHeaderRowOffset  = reader.GetInt32( idxUnitsHeaderRowOffset );

            int idxDataStartRowOffset = reader.GetOrdinal( "DataStartRowOffset" );
            if( ! reader.IsDBNull( idxDataStartRowOffset ) )
               entity.DataStartRowOffset  = reader.GetInt32( idxDataStartRowOffset );

            // The sequential block settings mix types: SequentialDataBlockStartString is text,
            // while most of the offsets that follow are integers.
            int idxSequentialDataBlockStartString = reader.GetOrdinal( "SequentialDataBlockStartString" );
            if( ! reader.IsDBNull( idxSequentialDataBlockStartString ) )
               entity.SequentialDataBlockStartString  = reader.GetString( idxSequentialDataBlockStartString );

            // SequentialColumnNameOffset is read with GetString, unlike the integer offsets around
            // it, so its column must be a text type. Changing the getter here would require the
            // column type to change with it.
            int idxSequentialColumnNameOffset = reader.GetOrdinal( "SequentialColumnNameOffset" );
            if( ! reader.IsDBNull( idxSequentialColumnNameOffset ) )
               entity.SequentialColumnNameOffset  = reader.GetString( idxSequentialColumnNameOffset );

            int idxSequentialResultOffset = reader.GetOrdinal( "SequentialResultOffset" );
            if( ! reader.IsDBNull( idxSequentialResultOffset ) )
               entity.SequentialResultOffset  = reader.GetInt32( idxSequentialResultOffset );

            int idxSequentialSampleNameRowOffset = reader.GetOrdinal( "SequentialSampleNameRowOffset" );
            if( ! reader.IsDBNull( idxSequentialSampleNameRowOffset ) )
               entity.SequentialSampleNameRowOffset  = reader.GetInt32( idxSequentialSampleNameRowOffset );

            // The literal SequantialSampleNameColumnOffset must be the name the result set uses
            // for this column, or GetOrdinal throws.
            int idxSequantialSampleNameColumnOffset = reader.GetOrdinal( "SequantialSampleNameColumnOffset" );
            if( ! reader.IsDBNull( idxSequantialSampleNameColumnOffset ) )
               entity.SequantialSampleNameColumnOffset  = reader.GetInt32( idxSequantialSampleNameColumnOffset );

            int idxSequentialUnitsOffset = reader.GetOrdinal( "SequentialUnitsOffset" );
            if( ! reader.IsDBNull( idxSequentialUnitsOffset ) )
               entity.SequentialUnitsOffset  = reader.GetInt32( idxSequentialUnitsOffset );

            // Delimiters, the regex-filter columns and the other text settings are copied as raw
            // strings. Nothing here splits, validates or compiles them.
            int idxDelimiters = reader.GetOrdinal( "Delimiters" );
            if( ! reader.IsDBNull( idxDelimiters ) )
               entity.Delimiters  = reader.GetString( idxDelimiters );

            int idxJobNameColumnName = reader.GetOrdinal( "JobNameColumnName" );
            if( ! reader.IsDBNull( idxJobNameColumnName ) )
               entity.JobNameColumnName  = reader.GetString( idxJobNameColumnName );

            int idxJobNameRegexFilter = reader.GetOrdinal( "JobNameRegexFilter" );
            if( ! reader.IsDBNull( idxJobNameRegexFilter ) )
               entity.JobNameRegexFilter  = reader.GetString( idxJobNameRegexFilter );

            // The audit columns come after the template settings here; because lookups are by
            // name, their position in the result set does not matter.
            int idxLastUpdatedOn = reader.GetOrdinal( "LastUpdatedOn" );
            if( ! reader.IsDBNull( idxLastUpdatedOn ) )
               entity.LastUpdatedOn  = reader.GetDateTime( idxLastUpdatedOn );

            int idxLastUpdatedBy = reader.GetOrdinal( "LastUpdatedBy" );
            if( ! reader.IsDBNull( idxLastUpdatedBy ) )
               entity.LastUpdatedBy  = reader.GetString( idxLastUpdatedBy );

            int idxCreatedOn = reader.GetOrdinal( "CreatedOn" );
            if( ! reader.IsDBNull( idxCreatedOn ) )
               entity.CreatedOn  = reader.GetDateTime( idxCreatedOn );

            int idxCreatedBy = reader.GetOrdinal( "CreatedBy" );
            if( ! reader.IsDBNull( idxCreatedBy ) )
               entity.CreatedBy  = reader.GetString( idxCreatedBy );

            // SequenceNumberColumnName and SequenceNumberRegexFilter are stored as unparsed text,
            // like the job-name pair above.
            int idxSequenceNumberColumnName = reader.GetOrdinal( "SequenceNumberColumnName" );
            if( ! reader.IsDBNull( idxSequenceNumberColumnName ) )
               entity.SequenceNumberColumnName  = reader.GetString( idxSequenceNumberColumnName );

            int idxSequenceNumberRegexFilter = reader.GetOrdinal( "SequenceNumberRegexFilter" );
            if( ! reader.IsDBNull( idxSequenceNumberRegexFilter ) )
               entity.SequenceNumberRegexFilter  = reader.GetString( idxSequenceNumberRegexFilter );

            int idxSampleNameColumnIndex = reader.GetOrdinal( "SampleNameColumnIndex" );
            if( ! reader.IsDBNull( idxSampleNameColumnIndex ) )
               entity.SampleNameColumnIndex  = reader.GetInt32( idxSampleNameColumnIndex );

            // TakeUntil, FilterCharacters and ExcludeColumns are likewise kept as unparsed
            // strings, whatever separators they contain.
            int idxTakeUntil = reader.GetOrdinal( "TakeUntil" );
            if( ! reader.IsDBNull( idxTakeUntil ) )
               entity.TakeUntil  = reader.GetString( idxTakeUntil );

            int idxFilterCharacters = reader.GetOrdinal( "FilterCharacters" );
            if( ! reader.IsDBNull( idxFilterCharacters ) )
               entity.FilterCharacters  = reader.GetString( idxFilterCharacters );

            int idxExcludeColumns = reader.GetOrdinal( "ExcludeColumns" );
            if( ! reader.IsDBNull( idxExcludeColumns ) )
               entity.ExcludeColumns  = reader.GetString( idxExcludeColumns );

            int idxColumnNameRegexFilter = reader.GetOrdinal( "ColumnNameRegexFilter" );
            if( ! reader.IsDBNull( idxColumnNameRegexFilter ) )
               entity.ColumnNameRegexFilter  = reader.GetString( idxColumnNameRegexFilter );

            int idxSequentialDataBlockTakeUntil = reader.GetOrdinal( "SequentialDataBlockTakeUntil" );
            if( ! reader.IsDBNull( idxSequentialDataBlockTakeUntil ) )
               entity.SequentialDataBlockTakeUntil  = reader.GetString( idxSequentialDataBlockTakeUntil );

            int idxResultRegexFilter = reader.GetOrdinal( "ResultRegexFilter" );
            if( ! reader.IsDBNull( idxResultRegexFilter ) )
               entity.ResultRegexFilter  = reader.GetString( idxResultRegexFilter );

            // Returned without any cross-field check, so inconsistent settings stored in the row
            // reach the caller as they are.
            return entity;
        }
    }
}
