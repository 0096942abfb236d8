/*
 * Builds the stored-procedure commands and row mappers that move ChartDataPoint records between
 * the database and business entities. Selection factories take a key, a search identity or an XML
 * string, and wrap it as input parameters on an Enterprise Library DbCommand. Each one also has a
 * mapper that turns a parameter name back into a property name and throws ArgumentException for
 * any name it does not know. Domain-object factories read the current row of an IDataReader by
 * column name and copy each non-NULL column into a new ChartDataPoint. The caller must execute the
 * command and advance the reader to a row before Construct is called.
 */
using System;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Looks up one data point by its 64-bit key. ConstructSelectCommand wraps the key as the only
    /// input parameter, and the mapper accepts only that parameter's name. The parameter and the
    /// property share the same spelling, so the mapping returns its one valid input unchanged.
    /// </summary>
    internal sealed class GetChartDataPointByChartDataPointIDSelectionFactory : ISelectionFactory<System.Int64>, IDbToBusinessEntityNameMapper
    {
    
        /// <summary>
        /// Construct a select command for a ChartDataPoint.
        /// </summary>

        public DbCommand ConstructSelectCommand(Database db, System.Int64 ChartDataPointID)
        {
            // GetStoredProcCommand sets the command up to call a procedure by name rather than run
            // SQL text, so the name must match the database exactly. Nothing is executed here; the
            // caller runs the returned command.
            DbCommand cmd = db.GetStoredProcCommand("GetChartDataPointByChartDataPointID");
            // The key is always passed as DbType.Int64, even when it is small; for example, 42
            // travels as a 64-bit value. The name given here is the one the mapper below must
            // recognise.
            db.AddInParameter(cmd, "ChartDataPointID", DbType.Int64, ChartDataPointID);
            return cmd;
        }
    
        /// <summary>
        /// Map the db parameter name to the business entity property.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is ordinal and case-sensitive, so "chartDataPointID" in lower camel
            // case falls through to the exception, even though the search factory uses that
            // spelling.
            if (dbParameter == "ChartDataPointID")
            {
                return "ChartDataPointID";
            }
            // This ArgumentException overload takes a message and then a parameter name. The
            // formatted resource text becomes the message, and the unrecognised name is stored in
            // ParamName rather than in the message.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }

    /// <summary>
    /// This factory class implements the IDomainObject for instantiate ChartDataPoint class
    /// </summary>
    internal class GetChartDataPointsByChartDataPointIDsFactory : IDomainObjectFactory<ChartDataPoint>
    {
        /// <summary>
        /// Constructs a ChartDataPoint
        /// </summary>
        /// <param name="reader">IDataReader</param>
        /// <returns>ChartDataPoint</returns>
        public ChartDataPoint Construct(IDataReader reader)
        {
            // Builds one ChartDataPoint from the row the reader is currently on. It never calls
            // Read, so the caller must have advanced the reader first and keeps ownership of it.
            // Any column that is NULL leaves its property as a new ChartDataPoint already has it.
            ChartDataPoint dataItem = new ChartDataPoint();
            
            // Ordinals are looked up by name on every call, so column order in the result set does
            // not matter. Every name listed in this method must be present, though: GetOrdinal
            // throws for a name the result set lacks, and no entity is returned.
            int _ChartDataPointIDIndex = reader.GetOrdinal("ChartDataPointID");
            // IsDBNull guards each typed read. A typed getter called on a NULL field throws rather
            // than returning zero, so without the check a single NULL would abort the whole row.
            if (!reader.IsDBNull(_ChartDataPointIDIndex))
            {
                // The typed getters read the field as the stated type, so ChartDataPointID must
                // come back as a 64-bit integer. A provider may reject a 32-bit column here rather
                // than widen it. The same holds for each getter below against its column.
                dataItem.ChartDataPointID = reader.GetInt64(_ChartDataPointIDIndex);
            }
            
            // ChartDataID and ChartSetID are read the same way as the key. A NULL in either leaves
            // the property untouched rather than setting it to zero.
            int _ChartDataIDIndex = reader.GetOrdinal("ChartDataID");
            if (!reader.IsDBNull(_ChartDataIDIndex))
            {
                dataItem.ChartDataID = reader.GetInt64(_ChartDataIDIndex);
            }
            
            int _ChartSetIDIndex = reader.GetOrdinal("ChartSetID");
            if (!reader.IsDBNull(_ChartSetIDIndex))
            {
                dataItem.ChartSetID = reader.GetInt64(_ChartSetIDIndex);
            }
            
            int _DescriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(_DescriptionIndex))
            {
                // String columns are copied as returned. An empty string is assigned, while a NULL
                // skips the assignment, so the two cases are handled differently.
                dataItem.Description = reader.GetString(_DescriptionIndex);
            }
            
            int _SequenceIndex = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(_SequenceIndex))
            {
                // Sequence is read as a 32-bit integer, unlike the 64-bit IDs above. The getter
                // chosen for each column must match the column's database type.
                dataItem.Sequence = reader.GetInt32(_SequenceIndex);
            }
            
            int _ValueIndex = reader.GetOrdinal("Value");
            if (!reader.IsDBNull(_ValueIndex))
            {
                // Value and the other numeric measurements below are read with GetDecimal, which
                // keeps them as decimal rather than floating point. Each has a separate string
                // column for its formatted form, and nothing here derives one from the other.
                dataItem.Value = reader.GetDecimal(_ValueIndex);
            }
            
            // Column names are matched as written. That includes the single-t Formated spelling
            // used here and the double-t Formatted spelling used for the delta columns further
            // down, and the result set must spell each one the same way.
            int _FormatedValueIndex = reader.GetOrdinal("FormatedValue");
            if (!reader.IsDBNull(_FormatedValueIndex))
            {
                dataItem.FormatedValue = reader.GetString(_FormatedValueIndex);
            }
            
            int _TransformedValueIndex = reader.GetOrdinal("TransformedValue");
            if (!reader.IsDBNull(_TransformedValueIndex))
            {
                dataItem.TransformedValue = reader.GetDecimal(_TransformedValueIndex);
            }
            
            int _FormatedTransformedValueIndex = reader.GetOrdinal("FormatedTransformedValue");
            if (!reader.IsDBNull(_FormatedTransformedValueIndex))
            {
                dataItem.FormatedTransformedValue = reader.GetString(_FormatedTransformedValueIndex);
            }
            
            int _PreTreatedValueIndex = reader.GetOrdinal("PreTreatedValue");
            if (!reader.IsDBNull(_PreTreatedValueIndex))
            {
                dataItem.PreTreatedValue = reader.GetDecimal(_PreTreatedValueIndex);
            }
            
            int _FormatedPreTreatedValueIndex = reader.GetOrdinal("FormatedPreTreatedValue");
            if (!reader.IsDBNull(_FormatedPreTreatedValueIndex))
            {
                dataItem.FormatedPreTreatedValue = reader.GetString(_FormatedPreTreatedValueIndex);
            }
            
            // DeltaValue and PreTreatedDeltaValue are read from the row like the other
            // measurements; no difference is computed from Value here.
            int _DeltaValueIndex = reader.GetOrdinal("DeltaValue");
            if (!reader.IsDBNull(_DeltaValueIndex))
            {
                dataItem.DeltaValue = reader.GetDecimal(_DeltaValueIndex);
            }
            
            int _FormattedDeltaValueIndex = reader.GetOrdinal("FormattedDeltaValue");
            if (!reader.IsDBNull(_FormattedDeltaValueIndex))
            {
                dataItem.FormattedDeltaValue = reader.GetString(_FormattedDeltaValueIndex);
            }
            
            int _PreTreatedDeltaValueIndex = reader.GetOrdinal("PreTreatedDeltaValue");
            if (!reader.IsDBNull(_PreTreatedDeltaValueIndex))
            {
                dataItem.PreTreatedDeltaValue = reader.GetDecimal(_PreTreatedDeltaValueIndex);
            }
            
            int _FormattedPreTreatedDeltaValueIndex = reader.GetOrdinal("FormattedPreTreatedDeltaValue");
            if (!reader.IsDBNull(_FormattedPreTreatedDeltaValueIndex))
            {
                dataItem.FormattedPreTreatedDeltaValue = reader.GetString(_FormattedPreTreatedDeltaValueIndex);
            }
            
            // ZscoreValue and EWMAValue are likewise copied as stored decimals, and this method
            // computes nothing of its own. Only EWMAValue has a formatted string counterpart among
            // the columns read.
            int _ZscoreValueIndex = reader.GetOrdinal("ZscoreValue");
            if (!reader.IsDBNull(_ZscoreValueIndex))
            {
                dataItem.ZscoreValue = reader.GetDecimal(_ZscoreValueIndex);
            }
            
            int _EWMAValueIndex = reader.GetOrdinal("EWMAValue");
            if (!reader.IsDBNull(_EWMAValueIndex))
            {
                dataItem.EWMAValue = reader.GetDecimal(_EWMAValueIndex);
            }
            
            int _FormatedEWMAValueIndex = reader.GetOrdinal("FormatedEWMAValue");
            if (!reader.IsDBNull(_FormatedEWMAValueIndex))
            {
                dataItem.FormatedEWMAValue = reader.GetString(_FormatedEWMAValueIndex);
            }
            
            // ZoneTypeID is a 32-bit integer copied as a raw number; it is not translated into
            // anything here.
            int _ZoneTypeIDIndex = reader.GetOrdinal("ZoneTypeID");
            if (!reader.IsDBNull(_ZoneTypeIDIndex))
            {
                dataItem.ZoneTypeID = reader.GetInt32(_ZoneTypeIDIndex);
            }
            
            int _ResultIDIndex = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(_ResultIDIndex))
            {
                dataItem.ResultID = reader.GetInt64(_ResultIDIndex);
            }
            
            int _SampleIDIndex = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(_SampleIDIndex))
            {
                dataItem.SampleID = reader.GetInt64(_SampleIDIndex);
            }
            
            int _TestedDateTimeIndex = reader.GetOrdinal("TestedDateTime");
            if (!reader.IsDBNull(_TestedDateTimeIndex))
            {
                // TestedDateTime is taken as GetDateTime returns it, with no time-zone or kind
                // adjustment made here.
                dataItem.TestedDateTime = reader.GetDateTime(_TestedDateTimeIndex);
            }
            
            int _TestedByIndex = reader.GetOrdinal("TestedBy");
            if (!reader.IsDBNull(_TestedByIndex))
            {
                dataItem.TestedBy = reader.GetString(_TestedByIndex);
            }
            
            // ParentRecordID is 64-bit like the other record keys, and a NULL skips the
            // assignment.
            int _ParentRecordIDIndex = reader.GetOrdinal("ParentRecordID");
            if (!reader.IsDBNull(_ParentRecordIDIndex))
            {
                dataItem.ParentRecordID = reader.GetInt64(_ParentRecordIDIndex);
            }
            
            int _IsOutlierIndex = reader.GetOrdinal("IsOutlier");
            if (!reader.IsDBNull(_IsOutlierIndex))
            {
                // IsOutlier is read with GetBoolean, so the column must hold a boolean-compatible
                // type. A NULL leaves the property as a new ChartDataPoint has it instead of
                // forcing false.
                dataItem.IsOutlier = reader.GetBoolean(_IsOutlierIndex);
            }
            
            // AcceptanceReferenceValue is read as a string, not a decimal, so it is kept in
            // whatever text form the database returns.
            int _AcceptanceReferenceValueIndex = reader.GetOrdinal("AcceptanceReferenceValue");
            if (!reader.IsDBNull(_AcceptanceReferenceValueIndex))
            {
                dataItem.AcceptanceReferenceValue = reader.GetString(_AcceptanceReferenceValueIndex);
            }
            
            int _LIMSVersionIndex = reader.GetOrdinal("LIMSVersion");
            if (!reader.IsDBNull(_LIMSVersionIndex))
            {
                dataItem.LIMSVersion = reader.GetInt32(_LIMSVersionIndex);
            }
            
            // DataPointType, ChartStatusID and StandardID are read as 32-bit integers, narrower
            // than the 64-bit record keys above, and each column's database type must match.
            int _DataPointTypeIndex = reader.GetOrdinal("DataPointType");
            if (!reader.IsDBNull(_DataPointTypeIndex))
            {
                dataItem.DataPointType = reader.GetInt32(_DataPointTypeIndex);
            }
            
            int _ChartStatusIDIndex = reader.GetOrdinal("ChartStatusID");
            if (!reader.IsDBNull(_ChartStatusIDIndex))
            {
                dataItem.ChartStatusID = reader.GetInt32(_ChartStatusIDIndex);
            }
            
            int _StandardIDIndex = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(_StandardIDIndex))
            {
                dataItem.StandardID = reader.GetInt32(_StandardIDIndex);
            }
            
            int _ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(_ActiveIndex))
            {
                dataItem.Active = reader.GetBoolean(_ActiveIndex);
            }
            
            // Flags is read as a 32-bit integer, while ViolationFlags at the end is read as
            // 64-bit. They are separate columns of different widths, and neither is unpacked into
            // individual bits here.
            int _FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(_FlagsIndex))
            {
                dataItem.Flags = reader.GetInt32(_FlagsIndex);
            }
            
            // The four audit columns are copied like any other; nothing here sets them from the
            // current time or user.
            int _CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(_CreatedOnIndex))
            {
                dataItem.CreatedOn = reader.GetDateTime(_CreatedOnIndex);
            }
            
            int _CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(_CreatedByIndex))
            {
                dataItem.CreatedBy = reader.GetString(_CreatedByIndex);
            }
            
            int _LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(_LastUpdatedOnIndex))
            {
                dataItem.LastUpdatedOn = reader.GetDateTime(_LastUpdatedOnIndex);
            }
            
            int _LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(_LastUpdatedByIndex))
            {
                dataItem.LastUpdatedBy = reader.GetString(_LastUpdatedByIndex);
            }
            // RuleViolation is text and ViolationFlags is a number. Both are copied as they are,
            // with no check of one against the other.
            int _RuleViolationIndex = reader.GetOrdinal("RuleViolation");
            if (!reader.IsDBNull(_RuleViolationIndex))
            {
                dataItem.RuleViolation = reader.GetString(_RuleViolationIndex);
            }

            // The local is named ViolationFlag but looks up the column ViolationFlags. Only the
            // string passed to GetOrdinal has to match the result set.
            int _ViolationFlagIndex = reader.GetOrdinal("ViolationFlags");
            if (!reader.IsDBNull(_ViolationFlagIndex))
            {
                dataItem.ViolationFlags = reader.GetInt64(_ViolationFlagIndex);
            }
            // The entity is returned even if every column was NULL, in which case it holds only
            // its initial values; no field is treated as required.
            return dataItem;
        }
    }

    /// <summary>
    /// This factory class implements the IDomainObject for instantiate ChartDataPoint class
    /// </summary>
    internal class GetChartDataPointSearchFactory : IDomainObjectFactory<ChartDataPoint>
    {
        /// <summary>
        /// Constructs a ChartDataPoint
        /// </summary>
        /// <param name="reader">IDataReader</param>
        /// <returns>ChartDataPoint</returns>
        public ChartDataPoint Construct(IDataReader reader)
        {
            // Uses the same mapping as the row factory above, plus RCount, which is read first.
            // The search result set must therefore carry RCount in every row in addition to all
            // the entity columns.
            ChartDataPoint dataItem = new ChartDataPoint();

            // RCount is copied onto each entity from that entity's own row. If the same value
            // repeats across rows, each entity gets that value; nothing here totals or checks it.
            int _RCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(_RCountIndex))
            {
                dataItem.RCount = reader.GetInt32(_RCountIndex);
            }


            // From here on, the reads match GetChartDataPointsByChartDataPointIDsFactory column
            // for column. A column added to one result set needs the same block here if entities
            // from both factories are to carry it.
            int _ChartDataPointIDIndex = reader.GetOrdinal("ChartDataPointID");
            if (!reader.IsDBNull(_ChartDataPointIDIndex))
            {
                dataItem.ChartDataPointID = reader.GetInt64(_ChartDataPointIDIndex);
            }
            
            int _ChartDataIDIndex = reader.GetOrdinal("ChartDataID");
            if (!reader.IsDBNull(_ChartDataIDIndex))
            {
                dataItem.ChartDataID = reader.GetInt64(_ChartDataIDIndex);
            }
            
            int _ChartSetIDIndex = reader.GetOrdinal("ChartSetID");
            if (!reader.IsDBNull(_ChartSetIDIndex))
            {
                dataItem.ChartSetID = reader.GetInt64(_ChartSetIDIndex);
            }
            
            int _DescriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(_DescriptionIndex))
            {
                dataItem.Description = reader.GetString(_DescriptionIndex);
            }
            
            int _SequenceIndex = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(_SequenceIndex))
            {
                dataItem.Sequence = reader.GetInt32(_SequenceIndex);
            }
            
            int _ValueIndex = reader.GetOrdinal("Value");
            if (!reader.IsDBNull(_ValueIndex))
            {
                dataItem.Value = reader.GetDecimal(_ValueIndex);
            }
            
            int _FormatedValueIndex = reader.GetOrdinal("FormatedValue");
            if (!reader.IsDBNull(_FormatedValueIndex))
            {
                dataItem.FormatedValue = reader.GetString(_FormatedValueIndex);
            }
            
            int _TransformedValueIndex = reader.GetOrdinal("TransformedValue");
            if (!reader.IsDBNull(_TransformedValueIndex))
            {
                dataItem.TransformedValue = reader.GetDecimal(_TransformedValueIndex);
            }
            
            int _FormatedTransformedValueIndex = reader.GetOrdinal("FormatedTransformedValue");
            if (!reader.IsDBNull(_FormatedTransformedValueIndex))
            {
                dataItem.FormatedTransformedValue = reader.GetString(_FormatedTransformedValueIndex);
            }
            
            int _PreTreatedValueIndex = reader.GetOrdinal("PreTreatedValue");
            if (!reader.IsDBNull(_PreTreatedValueIndex))
            {
                dataItem.PreTreatedValue = reader.GetDecimal(_PreTreatedValueIndex);
            }
            
            int _FormatedPreTreatedValueIndex = reader.GetOrdinal("FormatedPreTreatedValue");
            if (!reader.IsDBNull(_FormatedPreTreatedValueIndex))
            {
                dataItem.FormatedPreTreatedValue = reader.GetString(_FormatedPreTreatedValueIndex);
            }
            
            int _DeltaValueIndex = reader.GetOrdinal("DeltaValue");
            if (!reader.IsDBNull(_DeltaValueIndex))
            {
                dataItem.DeltaValue = reader.GetDecimal(_DeltaValueIndex);
            }
            
            int _FormattedDeltaValueIndex = reader.GetOrdinal("FormattedDeltaValue");
            if (!reader.IsDBNull(_FormattedDeltaValueIndex))
            {
                dataItem.FormattedDeltaValue = reader.GetString(_FormattedDeltaValueIndex);
            }
            
            int _PreTreatedDeltaValueIndex = reader.GetOrdinal("PreTreatedDeltaValue");
            if (!reader.IsDBNull(_PreTreatedDeltaValueIndex))
            {
                dataItem.PreTreatedDeltaValue = reader.GetDecimal(_PreTreatedDeltaValueIndex);
            }
            
            int _FormattedPreTreatedDeltaValueIndex = reader.GetOrdinal("FormattedPreTreatedDeltaValue");
            if (!reader.IsDBNull(_FormattedPreTreatedDeltaValueIndex))
            {
                dataItem.FormattedPreTreatedDeltaValue = reader.GetString(_FormattedPreTreatedDeltaValueIndex);
            }
            
            int _ZscoreValueIndex = reader.GetOrdinal("ZscoreValue");
            if (!reader.IsDBNull(_ZscoreValueIndex))
            {
                dataItem.ZscoreValue = reader.GetDecimal(_ZscoreValueIndex);
            }
            
            int _EWMAValueIndex = reader.GetOrdinal("EWMAValue");
            if (!reader.IsDBNull(_EWMAValueIndex))
            {
                dataItem.EWMAValue = reader.GetDecimal(_EWMAValueIndex);
            }
            
            int _FormatedEWMAValueIndex = reader.GetOrdinal("FormatedEWMAValue");
            if (!reader.IsDBNull(_FormatedEWMAValueIndex))
            {
                dataItem.FormatedEWMAValue = reader.GetString(_FormatedEWMAValueIndex);
            }
            
            int _ZoneTypeIDIndex = reader.GetOrdinal("ZoneTypeID");
            if (!reader.IsDBNull(_ZoneTypeIDIndex))
            {
                dataItem.ZoneTypeID = reader.GetInt32(_ZoneTypeIDIndex);
            }
            
            int _ResultIDIndex = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(_ResultIDIndex))
            {
                dataItem.ResultID = reader.GetInt64(_ResultIDIndex);
            }
            
            int _SampleIDIndex = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(_SampleIDIndex))
            {
                dataItem.SampleID = reader.GetInt64(_SampleIDIndex);
            }
            
            int _TestedDateTimeIndex = reader.GetOrdinal("TestedDateTime");
            if (!reader.IsDBNull(_TestedDateTimeIndex))
            {
                dataItem.TestedDateTime = reader.GetDateTime(_TestedDateTimeIndex);
            }
            
            int _TestedByIndex = reader.GetOrdinal("TestedBy");
            if (!reader.IsDBNull(_TestedByIndex))
            {
                dataItem.TestedBy = reader.GetString(_TestedByIndex);
            }
            
            int _ParentRecordIDIndex = reader.GetOrdinal("ParentRecordID");
            if (!reader.IsDBNull(_ParentRecordIDIndex))
            {
                dataItem.ParentRecordID = reader.GetInt64(_ParentRecordIDIndex);
            }

            int _IsOutlierIndex = reader.GetOrdinal("IsOutlier");
            if (!reader.IsDBNull(_IsOutlierIndex))
            {
                dataItem.IsOutlier = reader.GetBoolean(_IsOutlierIndex);
            }

            int _AcceptanceReferenceValueIndex = reader.GetOrdinal("AcceptanceReferenceValue");
            if (!reader.IsDBNull(_AcceptanceReferenceValueIndex))
            {
                dataItem.AcceptanceReferenceValue = reader.GetString(_AcceptanceReferenceValueIndex);
            }

            int _LIMSVersionIndex = reader.GetOrdinal("LIMSVersion");
            if (!reader.IsDBNull(_LIMSVersionIndex))
            {
                dataItem.LIMSVersion = reader.GetInt32(_LIMSVersionIndex);
            }

            int _DataPointTypeIndex = reader.GetOrdinal("DataPointType");
            if (!reader.IsDBNull(_DataPointTypeIndex))
            {
                dataItem.DataPointType = reader.GetInt32(_DataPointTypeIndex);
            }

            int _ChartStatusIDIndex = reader.GetOrdinal("ChartStatusID");
            if (!reader.IsDBNull(_ChartStatusIDIndex))
            {
                dataItem.ChartStatusID = reader.GetInt32(_ChartStatusIDIndex);
            }
            
            int _StandardIDIndex = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(_StandardIDIndex))
            {
                dataItem.StandardID = reader.GetInt32(_StandardIDIndex);
            }
            
            int _ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(_ActiveIndex))
            {
                dataItem.Active = reader.GetBoolean(_ActiveIndex);
            }
            
            int _FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(_FlagsIndex))
            {
                dataItem.Flags = reader.GetInt32(_FlagsIndex);
            }
            
            int _CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(_CreatedOnIndex))
            {
                dataItem.CreatedOn = reader.GetDateTime(_CreatedOnIndex);
            }
            
            int _CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(_CreatedByIndex))
            {
                dataItem.CreatedBy = reader.GetString(_CreatedByIndex);
            }
            
            int _LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(_LastUpdatedOnIndex))
            {
                dataItem.LastUpdatedOn = reader.GetDateTime(_LastUpdatedOnIndex);
            }
            
            int _LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(_LastUpdatedByIndex))
            {
                dataItem.LastUpdatedBy = reader.GetString(_LastUpdatedByIndex);
            }
            int _RuleViolationIndex = reader.GetOrdinal("RuleViolation");
            if (!reader.IsDBNull(_RuleViolationIndex))
            {
                dataItem.RuleViolation = reader.GetString(_RuleViolationIndex);
            }

            int _ViolationFlagIndex = reader.GetOrdinal("ViolationFlags");
            if (!reader.IsDBNull(_ViolationFlagIndex))
            {
                dataItem.ViolationFlags = reader.GetInt64(_ViolationFlagIndex);
            }
            // No ActionRequired column is read here, so search results leave that property as a
            // new ChartDataPoint has it.
            return dataItem;
        }
    }

    /// <summary>
    /// Holds the optional filters, paging values and sort value for a data-point search. Nullable
    /// types let each filter be left unset, and GetChartDataPointSearchSelectionFactory turns each
    /// property into one procedure parameter.
    /// </summary>
    internal class GetChartDataPointSearchIdentity
    {
        /// <summary>
        /// Arguments are copied to properties in the order they are declared. Several arguments
        /// share a type, so swapping two Int64? arguments such as resultID and sampleID still
        /// compiles and passes each value under the other's parameter.
        /// </summary>
        public GetChartDataPointSearchIdentity(Int64? chartDataPointID, Int64? chartDataID, Int64? chartSetID, String description, Int32? sequence, Int64? resultID, Int64? sampleID, DateTime? testedDateTime, String testedBy, Int64? parentRecordID, Int32? dataPointType, Int32? chartStatusID, Int32? standardID, Boolean? active, Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            ChartDataPointID = chartDataPointID;
            ChartDataID = chartDataID;
            ChartSetID = chartSetID;
            Description = description;
            Sequence = sequence;
            ResultID = resultID;
            SampleID = sampleID;
            TestedDateTime = testedDateTime;
            TestedBy = testedBy;
            ParentRecordID = parentRecordID;
            DataPointType = dataPointType;
            ChartStatusID = chartStatusID;
            StandardID = standardID;
            Active = active;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// A null here is boxed to a null reference when handed to AddInParameter, so an unset
        /// filter is passed as null rather than as zero.
        /// </summary>
        public Int64? ChartDataPointID { get; set; }
            
        public Int64? ChartDataID { get; set; }
            
        public Int64? ChartSetID { get; set; }
            
        public String Description { get; set; }
            
        public Int32? Sequence { get; set; }
            
        public Int64? ResultID { get; set; }
            
        public Int64? SampleID { get; set; }
            
        /// <summary>
        /// TestedDateTime is a single value, not a range; any comparison against it is left to the
        /// procedure receiving the parameter.
        /// </summary>
        public DateTime? TestedDateTime { get; set; }
            
        public String TestedBy { get; set; }
            
        public Int64? ParentRecordID { get; set; }
            
        public Int32? DataPointType { get; set; }
            
        public Int32? ChartStatusID { get; set; }
            
        public Int32? StandardID { get; set; }
            
        /// <summary>
        /// Active is Boolean?, so a search can supply true or false or leave it null, and false and
        /// null are passed as different values.
        /// </summary>
        public Boolean? Active { get; set; }
            
        public Int32? Flags { get; set; }
            
        /// <summary>
        /// CurrentPage and PageSize are passed through unchecked, so zero or negative values are
        /// sent as given; no paging is computed in this code.
        /// </summary>
        public Int32? CurrentPage { get; set; }
            
        public Int32? PageSize { get; set; }
            
        /// <summary>
        /// SortBy is plain text handed over as a string parameter and is not checked against any
        /// list of columns here.
        /// </summary>
        public String SortBy { get; set; }
    }

    /// <summary>
    /// Builds the search command from a GetChartDataPointSearchIdentity and maps its
    /// lower-camel-case parameter names back to the identity's Pascal-case property names.
    /// </summary>
    internal sealed class GetChartDataPointSearchSelectionFactory : ISelectionFactory<GetChartDataPointSearchIdentity>, IDbToBusinessEntityNameMapper
    {
    
        /// <summary>
        /// Construct a select command for a ChartDataPoint.
        /// </summary>

        public DbCommand ConstructSelectCommand(Database db, GetChartDataPointSearchIdentity domainObject)
        {
            // Eighteen input parameters are added, one per identity property, in the same order as
            // the constructor arguments. The procedure's parameter list must accept all eighteen
            // names.
            DbCommand cmd = db.GetStoredProcCommand("GetChartDataPointSearch");
            // Each nullable value is boxed before AddInParameter sees it: a set value such as 42
            // goes in as a boxed long, and an unset one as null.
            db.AddInParameter(cmd, "chartDataPointID", DbType.Int64, domainObject.ChartDataPointID);
            db.AddInParameter(cmd, "chartDataID", DbType.Int64, domainObject.ChartDataID);
            db.AddInParameter(cmd, "chartSetID", DbType.Int64, domainObject.ChartSetID);
            // DbType.String is used for the text filters, and no size is passed with them here.
            db.AddInParameter(cmd, "description", DbType.String, domainObject.Description);
            db.AddInParameter(cmd, "sequence", DbType.Int32, domainObject.Sequence);
            db.AddInParameter(cmd, "resultID", DbType.Int64, domainObject.ResultID);
            db.AddInParameter(cmd, "sampleID", DbType.Int64, domainObject.SampleID);
            db.AddInParameter(cmd, "testedDateTime", DbType.DateTime, domainObject.TestedDateTime);
            db.AddInParameter(cmd, "testedBy", DbType.String, domainObject.TestedBy);
            db.AddInParameter(cmd, "parentRecordID", DbType.Int64, domainObject.ParentRecordID);
            db.AddInParameter(cmd, "dataPointType", DbType.Int32, domainObject.DataPointType);
            db.AddInParameter(cmd, "chartStatusID", DbType.Int32, domainObject.ChartStatusID);
            db.AddInParameter(cmd, "standardID", DbType.Int32, domainObject.StandardID);
            // Active is sent as DbType.Boolean, and a null here stays distinct from false.
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            // Paging and sorting values travel as ordinary parameters next to the filters; the
            // command does not set them apart in any way.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            // The command is returned unexecuted with all eighteen parameters attached; the caller
            // runs it and owns it afterwards.
            return cmd;
        }
    
        /// <summary>
        /// Map the db parameter name to the business entity property.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch compares strings ordinally, so each case must match the name passed to
            // AddInParameter above character for character. A parameter added there without a case
            // here makes this mapper throw for it.
            switch (dbParameter)
            {
                // For example, "chartDataPointID" maps to "ChartDataPointID". In every case only
                // the first letter changes, since the identity uses the same words in Pascal case.
                case "chartDataPointID":
                    return "ChartDataPointID";
                case "chartDataID":
                    return "ChartDataID";
                case "chartSetID":
                    return "ChartSetID";
                case "description":
                    return "Description";
                case "sequence":
                    return "Sequence";
                case "resultID":
                    return "ResultID";
                case "sampleID":
                    return "SampleID";
                case "testedDateTime":
                    return "TestedDateTime";
                case "testedBy":
                    return "TestedBy";
                case "parentRecordID":
                    return "ParentRecordID";
                case "dataPointType":
                    return "DataPointType";
                case "chartStatusID":
                    return "ChartStatusID";
                case "standardID":
                    return "StandardID";
                case "active":
                    return "Active";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Any other name ends here, including a correct name in the wrong case such as
                    // "ChartDataPointID". The overload stores dbParameter as ParamName and the
                    // resource text as the message.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }

    /// <summary>
    /// This factory class implements the IDomainObject for instantiate ChartDataPoint class
    /// </summary>
    internal class ProcessManyChartDataPointXMLFactory : IDomainObjectFactory<ChartDataPoint>
    {
        /// <summary>
        /// Constructs a ChartDataPoint
        /// </summary>
        /// <param name="reader">IDataReader</param>
        /// <returns>ChartDataPoint</returns>
        public ChartDataPoint Construct(IDataReader reader)
        {
            // Builds a ChartDataPoint from the current row like the other row factories, and also
            // reads ActionRequired at the end. The result set it is given must carry that column
            // as well as all the shared ones.
            ChartDataPoint BusinessEntityItem = new ChartDataPoint();
            
            // Column reads follow the same names, order and types as
            // GetChartDataPointsByChartDataPointIDsFactory, so a change to a shared column needs
            // the same change in all three row factories.
            int _ChartDataPointIDIndex = reader.GetOrdinal("ChartDataPointID");
            if (!reader.IsDBNull(_ChartDataPointIDIndex))
            {
                BusinessEntityItem.ChartDataPointID = reader.GetInt64(_ChartDataPointIDIndex);
            }
            
            int _ChartDataIDIndex = reader.GetOrdinal("ChartDataID");
            if (!reader.IsDBNull(_ChartDataIDIndex))
            {
                BusinessEntityItem.ChartDataID = reader.GetInt64(_ChartDataIDIndex);
            }
            
            int _ChartSetIDIndex = reader.GetOrdinal("ChartSetID");
            if (!reader.IsDBNull(_ChartSetIDIndex))
            {
                BusinessEntityItem.ChartSetID = reader.GetInt64(_ChartSetIDIndex);
            }
            
            int _DescriptionIndex = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(_DescriptionIndex))
            {
                BusinessEntityItem.Description = reader.GetString(_DescriptionIndex);
            }
            
            int _SequenceIndex = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(_SequenceIndex))
            {
                BusinessEntityItem.Sequence = reader.GetInt32(_SequenceIndex);
            }
            
            int _ValueIndex = reader.GetOrdinal("Value");
            if (!reader.IsDBNull(_ValueIndex))
            {
                BusinessEntityItem.Value = reader.GetDecimal(_ValueIndex);
            }
            
            int _FormatedValueIndex = reader.GetOrdinal("FormatedValue");
            if (!reader.IsDBNull(_FormatedValueIndex))
            {
                BusinessEntityItem.FormatedValue = reader.GetString(_FormatedValueIndex);
            }
            
            int _TransformedValueIndex = reader.GetOrdinal("TransformedValue");
            if (!reader.IsDBNull(_TransformedValueIndex))
            {
                BusinessEntityItem.TransformedValue = reader.GetDecimal(_TransformedValueIndex);
            }
            
            int _FormatedTransformedValueIndex = reader.GetOrdinal("FormatedTransformedValue");
            if (!reader.IsDBNull(_FormatedTransformedValueIndex))
            {
                BusinessEntityItem.FormatedTransformedValue = reader.GetString(_FormatedTransformedValueIndex);
            }
            
            int _PreTreatedValueIndex = reader.GetOrdinal("PreTreatedValue");
            if (!reader.IsDBNull(_PreTreatedValueIndex))
            {
                BusinessEntityItem.PreTreatedValue = reader.GetDecimal(_PreTreatedValueIndex);
            }
            
            int _FormatedPreTreatedValueIndex = reader.GetOrdinal("FormatedPreTreatedValue");
            if (!reader.IsDBNull(_FormatedPreTreatedValueIndex))
            {
                BusinessEntityItem.FormatedPreTreatedValue = reader.GetString(_FormatedPreTreatedValueIndex);
            }
            
            int _DeltaValueIndex = reader.GetOrdinal("DeltaValue");
            if (!reader.IsDBNull(_DeltaValueIndex))
            {
                BusinessEntityItem.DeltaValue = reader.GetDecimal(_DeltaValueIndex);
            }
            
            int _FormattedDeltaValueIndex = reader.GetOrdinal("FormattedDeltaValue");
            if (!reader.IsDBNull(_FormattedDeltaValueIndex))
            {
                BusinessEntityItem.FormattedDeltaValue = reader.GetString(_FormattedDeltaValueIndex);
            }
            
            int _PreTreatedDeltaValueIndex = reader.GetOrdinal("PreTreatedDeltaValue");
            if (!reader.IsDBNull(_PreTreatedDeltaValueIndex))
            {
                BusinessEntityItem.PreTreatedDeltaValue = reader.GetDecimal(_PreTreatedDeltaValueIndex);
            }
            
            int _FormattedPreTreatedDeltaValueIndex = reader.GetOrdinal("FormattedPreTreatedDeltaValue");
            if (!reader.IsDBNull(_FormattedPreTreatedDeltaValueIndex))
            {
                BusinessEntityItem.FormattedPreTreatedDeltaValue = reader.GetString(_FormattedPreTreatedDeltaValueIndex);
            }
            
            int _ZscoreValueIndex = reader.GetOrdinal("ZscoreValue");
            if (!reader.IsDBNull(_ZscoreValueIndex))
            {
                BusinessEntityItem.ZscoreValue = reader.GetDecimal(_ZscoreValueIndex);
            }
            
            int _EWMAValueIndex = reader.GetOrdinal("EWMAValue");
            if (!reader.IsDBNull(_EWMAValueIndex))
            {
                BusinessEntityItem.EWMAValue = reader.GetDecimal(_EWMAValueIndex);
            }
            
            int _FormatedEWMAValueIndex = reader.GetOrdinal("FormatedEWMAValue");
            if (!reader.IsDBNull(_FormatedEWMAValueIndex))
            {
                BusinessEntityItem.FormatedEWMAValue = reader.GetString(_FormatedEWMAValueIndex);
            }
            
            int _ZoneTypeIDIndex = reader.GetOrdinal("ZoneTypeID");
            if (!reader.IsDBNull(_ZoneTypeIDIndex))
            {
                BusinessEntityItem.ZoneTypeID = reader.GetInt32(_ZoneTypeIDIndex);
            }
            
            int _ResultIDIndex = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(_ResultIDIndex))
            {
                BusinessEntityItem.ResultID = reader.GetInt64(_ResultIDIndex);
            }
            
            int _SampleIDIndex = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(_SampleIDIndex))
            {
                BusinessEntityItem.SampleID = reader.GetInt64(_SampleIDIndex);
            }
            
            int _TestedDateTimeIndex = reader.GetOrdinal("TestedDateTime");
            if (!reader.IsDBNull(_TestedDateTimeIndex))
            {
                BusinessEntityItem.TestedDateTime = reader.GetDateTime(_TestedDateTimeIndex);
            }
            
            int _TestedByIndex = reader.GetOrdinal("TestedBy");
            if (!reader.IsDBNull(_TestedByIndex))
            {
                BusinessEntityItem.TestedBy = reader.GetString(_TestedByIndex);
            }
            
            int _ParentRecordIDIndex = reader.GetOrdinal("ParentRecordID");
            if (!reader.IsDBNull(_ParentRecordIDIndex))
            {
                BusinessEntityItem.ParentRecordID = reader.GetInt64(_ParentRecordIDIndex);
            }
            
            int _IsOutlierIndex = reader.GetOrdinal("IsOutlier");
            if (!reader.IsDBNull(_IsOutlierIndex))
            {
                BusinessEntityItem.IsOutlier = reader.GetBoolean(_IsOutlierIndex);
            }
            
            int _AcceptanceReferenceValueIndex = reader.GetOrdinal("AcceptanceReferenceValue");
            if (!reader.IsDBNull(_AcceptanceReferenceValueIndex))
            {
                BusinessEntityItem.AcceptanceReferenceValue = reader.GetString(_AcceptanceReferenceValueIndex);
            }
            
            int _LIMSVersionIndex = reader.GetOrdinal("LIMSVersion");
            if (!reader.IsDBNull(_LIMSVersionIndex))
            {
                BusinessEntityItem.LIMSVersion = reader.GetInt32(_LIMSVersionIndex);
            }
            
            int _DataPointTypeIndex = reader.GetOrdinal("DataPointType");
            if (!reader.IsDBNull(_DataPointTypeIndex))
            {
                BusinessEntityItem.DataPointType = reader.GetInt32(_DataPointTypeIndex);
            }
            
            int _ChartStatusIDIndex = reader.GetOrdinal("ChartStatusID");
            if (!reader.IsDBNull(_ChartStatusIDIndex))
            {
                BusinessEntityItem.ChartStatusID = reader.GetInt32(_ChartStatusIDIndex);
            }
            
            int _StandardIDIndex = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(_StandardIDIndex))
            {
                BusinessEntityItem.StandardID = reader.GetInt32(_StandardIDIndex);
            }
            
            int _ActiveIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(_ActiveIndex))
            {
                BusinessEntityItem.Active = reader.GetBoolean(_ActiveIndex);
            }
            
            int _FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(_FlagsIndex))
            {
                BusinessEntityItem.Flags = reader.GetInt32(_FlagsIndex);
            }
            
            int _CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(_CreatedOnIndex))
            {
                BusinessEntityItem.CreatedOn = reader.GetDateTime(_CreatedOnIndex);
            }
            
            int _CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(_CreatedByIndex))
            {
                BusinessEntityItem.CreatedBy = reader.GetString(_CreatedByIndex);
            }
            
            int _LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(_LastUpdatedOnIndex))
            {
                BusinessEntityItem.LastUpdatedOn = reader.GetDateTime(_LastUpdatedOnIndex);
            }
            
            int _LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(_LastUpdatedByIndex))
            {
                BusinessEntityItem.LastUpdatedBy = reader.GetString(_LastUpdatedByIndex);
            }
            int _RuleViolationIndex = reader.GetOrdinal("RuleViolation");
            if (!reader.IsDBNull(_RuleViolationIndex))
            {
                BusinessEntityItem.RuleViolation = reader.GetString(_RuleViolationIndex);
            }

            int _ViolationFlagIndex = reader.GetOrdinal("ViolationFlags");
            if (!reader.IsDBNull(_ViolationFlagIndex))
            {
                BusinessEntityItem.ViolationFlags = reader.GetInt64(_ViolationFlagIndex);
            }

            // ActionRequired is read only by this factory. The local holds the column's ordinal
            // even though it lacks the Index suffix the others use.
            int _ActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(_ActionRequired))
            {
                // ActionRequired is read as text; a NULL leaves the property as a new
                // ChartDataPoint has it.
                BusinessEntityItem.ActionRequired = reader.GetString(_ActionRequired);
            }
            // The entity is returned even when every column was NULL; no field is checked for
            // having a value.
            return BusinessEntityItem;
        }
    }

    /// <summary>
    /// Sends a whole XML document to the database as one string parameter, so the command carries
    /// no per-item parameters; the selection key type is a plain string.
    /// </summary>
    internal sealed class ProcessManyChartDataPointXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
    
        /// <summary>
        /// Construct a select command for a ChartDataPoint.
        /// </summary>

        public DbCommand ConstructSelectCommand(Database db, string itemXML)
        {
            // The procedure name is used exactly as written, and the command is not executed here.
            DbCommand cmd = db.GetStoredProcCommand("ProcessManyChartDataPointXML");
            // The entire XML text goes as one DbType.String value with no size given. Nothing here
            // parses or checks it, and a null string is passed as null.
            db.AddInParameter(cmd, "XML", DbType.String, itemXML);
            return cmd;
        }
    
        /// <summary>
        /// Map the db parameter name to the business entity property.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only "XML" is recognised, compared case-sensitively, and it maps to the same
            // spelling.
            if (dbParameter == "XML")
            {
                return "XML";
            }
            // Unlike the other mappers, this uses the one-argument overload. The unknown name
            // becomes the exception's message and ParamName stays unset, so code reading ParamName
            // finds nothing here.
            throw new ArgumentException(dbParameter);
        }
    }
}
