using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

/// <summary>
/// This is a GENERATED factory class which creates business entity objects for rows in BusinessEntity view.
/// </summary>

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class which creates Job objects for each row in GetJobByJobID .</summary>
    internal sealed class GetJobByJobIDFactory : IDomainObjectFactory<Job>
    {
        /// <summary>
        /// Constructs Job object using data in the current row in GetJobByJobID data
        /// reader object.
        /// </summary>
        /// <param name="reader">Data reader object which is queried to construct Job domain object</param>
        /// <returns>
        /// Returns construct domain object as instance of Job.
        /// </returns>
        public Job Construct(IDataReader reader)
        {
            // Every column below is read by name, so the procedure's result set may list columns
            // in any order. Each named column must be present, though. GetOrdinal throws
            // IndexOutOfRangeException for a missing name, and no partly filled Job is returned.
            Job _entity = new Job();
			
			// Each block follows one rule. A DBNull leaves the property at whatever the Job
			// constructor set. Any other value is read with a typed getter that must match the
			// column's database type.
			int _ClientID = reader.GetOrdinal("ClientID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ClientID))
            {
                // GetInt32 does not widen or narrow. The column must come back as a 32-bit
                // integer, or the call throws InvalidCastException.
                _entity.ClientID = reader.GetInt32( _ClientID );
            }

            int _ClientOrderNO = reader.GetOrdinal("ClientOrderNO");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ClientOrderNO))
            {
                // GetString needs a character column. An empty string is not DBNull, so it is
                // copied over the constructor default.
                _entity.ClientOrderNO = reader.GetString( _ClientOrderNO );
            }

            int _ConsignmentNote = reader.GetOrdinal("ConsignmentNote");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ConsignmentNote))
            {
                _entity.ConsignmentNote = reader.GetString( _ConsignmentNote );
            }

            int _CourierID = reader.GetOrdinal("CourierID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_CourierID))
            {
                _entity.CourierID = reader.GetInt32( _CourierID );
            }

            int _CreatedBy = reader.GetOrdinal("CreatedBy");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_CreatedBy))
            {
                _entity.CreatedBy = reader.GetString( _CreatedBy );
            }

            int _CreatedOn = reader.GetOrdinal("CreatedOn");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_CreatedOn))
            {
                // CreatedOn is copied as the reader returns it, with no time zone change.
                _entity.CreatedOn = reader.GetDateTime( _CreatedOn );
            }

            int _DateReceived = reader.GetOrdinal("DateReceived");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_DateReceived))
            {
                _entity.DateReceived = reader.GetDateTime( _DateReceived );
            }

            int _DepartmentsID = reader.GetOrdinal("DepartmentsID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_DepartmentsID))
            {
                _entity.DepartmentsID = reader.GetInt32( _DepartmentsID );
            }

            int _EstimatedDaysToFinish = reader.GetOrdinal("EstimatedDaysToFinish");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_EstimatedDaysToFinish))
            {
                _entity.EstimatedDaysToFinish = reader.GetInt32( _EstimatedDaysToFinish );
            }

            int _Fibrous = reader.GetOrdinal("Fibrous");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_Fibrous))
            {
                // GetBoolean expects a bit column. An integer 0 or 1 in the result set would throw
                // rather than convert.
                _entity.Fibrous = reader.GetBoolean( _Fibrous );
            }

            int _Flags = reader.GetOrdinal("Flags");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_Flags))
            {
                // Flags is copied as one whole integer. No bits are split out here.
                _entity.Flags = reader.GetInt32( _Flags );
            }

            int _JobDescription = reader.GetOrdinal("JobDescription");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_JobDescription))
            {
                _entity.JobDescription = reader.GetString( _JobDescription );
            }

            // JobID is read with GetInt64, matching the Int64 parameter in
            // GetJobByJobIDSelectionFactory. The column must be a 64-bit integer, or this throws
            // InvalidCastException.
            int _JobID = reader.GetOrdinal("JobID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_JobID))
            {
                // If JobID were DBNull, the entity would keep its constructor default instead of
                // the requested number.
                _entity.JobID = reader.GetInt64( _JobID );
            }

            int _JobPrefix = reader.GetOrdinal("JobPrefix");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_JobPrefix))
            {
                _entity.JobPrefix = reader.GetString( _JobPrefix );
            }

            int _JobSuffix = reader.GetOrdinal("JobSuffix");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_JobSuffix))
            {
                _entity.JobSuffix = reader.GetString( _JobSuffix );
            }

            int _JobTypeID = reader.GetOrdinal("JobTypeID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_JobTypeID))
            {
                _entity.JobTypeID = reader.GetInt32( _JobTypeID );
            }

            int _LastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_LastUpdatedBy))
            {
                _entity.LastUpdatedBy = reader.GetString( _LastUpdatedBy );
            }

            int _LastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_LastUpdatedOn))
            {
                _entity.LastUpdatedOn = reader.GetDateTime( _LastUpdatedOn );
            }

            int _LocationID = reader.GetOrdinal("LocationID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_LocationID))
            {
                _entity.LocationID = reader.GetInt32( _LocationID );
            }

            int _Project = reader.GetOrdinal("Project");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_Project))
            {
                _entity.Project = reader.GetString( _Project );
            }

            int _SamplePrepTypeID = reader.GetOrdinal("SamplePrepTypeID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SamplePrepTypeID))
            {
                _entity.SamplePrepTypeID = reader.GetInt32( _SamplePrepTypeID );
            }

            int _SampleTypeID = reader.GetOrdinal("SampleTypeID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SampleTypeID))
            {
                _entity.SampleTypeID = reader.GetInt32( _SampleTypeID );
            }

            int _StatusID = reader.GetOrdinal("StatusID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_StatusID))
            {
                _entity.StatusID = reader.GetInt32( _StatusID );
            }

            int _TargetDaysToFinish = reader.GetOrdinal("TargetDaysToFinish");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_TargetDaysToFinish))
            {
                _entity.TargetDaysToFinish = reader.GetInt32( _TargetDaysToFinish );
            }

            int _YardLocationID = reader.GetOrdinal("YardLocationID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_YardLocationID))
            {
                _entity.YardLocationID = reader.GetInt32( _YardLocationID );
            }

            // The blank, standard, duplicate and cycle settings below are copied one by one.
            // Nothing here checks them against each other, so, for example, a CycleSize of 0
            // reaches the entity unchanged.
            int _ExtraBlankAt = reader.GetOrdinal("ExtraBlankAt");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ExtraBlankAt))
            {
                _entity.ExtraBlankAt = reader.GetInt32( _ExtraBlankAt );
            }

            int _BlankAtZero = reader.GetOrdinal("BlankAtZero");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_BlankAtZero))
            {
                _entity.BlankAtZero = reader.GetBoolean( _BlankAtZero );
            }

            int _IsBlankFixed = reader.GetOrdinal("IsBlankFixed");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_IsBlankFixed))
            {
                _entity.IsBlankFixed = reader.GetBoolean( _IsBlankFixed );
            }

            // A CycleSize of 0 or less is copied as is. Any division by it happens elsewhere.
            int _CycleSize = reader.GetOrdinal("CycleSize");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_CycleSize))
            {
                _entity.CycleSize = reader.GetInt32( _CycleSize );
            }

            int _FixedStandardAt = reader.GetOrdinal("FixedStandardAt");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_FixedStandardAt))
            {
                _entity.FixedStandardAt = reader.GetInt32( _FixedStandardAt );
            }

            int _RandomStandardPerCycle = reader.GetOrdinal("RandomStandardPerCycle");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_RandomStandardPerCycle))
            {
                _entity.RandomStandardPerCycle = reader.GetInt32( _RandomStandardPerCycle );
            }

            int _FixedDuplicateAt = reader.GetOrdinal("FixedDuplicateAt");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_FixedDuplicateAt))
            {
                _entity.FixedDuplicateAt = reader.GetInt32( _FixedDuplicateAt );
            }

            int _RandomDuplicatePerCycle = reader.GetOrdinal("RandomDuplicatePerCycle");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_RandomDuplicatePerCycle))
            {
                _entity.RandomDuplicatePerCycle = reader.GetInt32( _RandomDuplicatePerCycle );
            }

            int _RandomSplitPerCycle = reader.GetOrdinal("RandomSplitPerCycle");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_RandomSplitPerCycle))
            {
                _entity.RandomSplitPerCycle = reader.GetInt32( _RandomSplitPerCycle );
            }

            int _IncrementBetween = reader.GetOrdinal("IncrementBetween");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_IncrementBetween))
            {
                _entity.IncrementBetween = reader.GetInt32( _IncrementBetween );
            }

            int _NumberInRanges = reader.GetOrdinal("NumberInRanges");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_NumberInRanges))
            {
                _entity.NumberInRanges = reader.GetBoolean( _NumberInRanges );
            }

            int _PriorityStatusID = reader.GetOrdinal("PriorityStatusID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_PriorityStatusID))
            {
                _entity.PriorityStatusID = reader.GetInt32( _PriorityStatusID );
            }

            int _SampleStatusID = reader.GetOrdinal("SampleStatusID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SampleStatusID))
            {
                _entity.SampleStatusID = reader.GetInt32( _SampleStatusID );
            }

            int _PrebookSummaryOrder = reader.GetOrdinal("PrebookSummaryOrder");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_PrebookSummaryOrder))
            {
                _entity.PrebookSummaryOrder = reader.GetInt32( _PrebookSummaryOrder );
            }

            // ParentJobID uses GetInt64 like JobID. Both columns must keep the same 64-bit type.
            int _ParentJobID = reader.GetOrdinal("ParentJobID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ParentJobID))
            {
                _entity.ParentJobID = reader.GetInt64( _ParentJobID );
            }

            int _WorkflowID = reader.GetOrdinal("WorkflowID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_WorkflowID))
            {
                _entity.WorkflowID = reader.GetInt32( _WorkflowID );
            }

            int _JobName = reader.GetOrdinal("JobName");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_JobName))
            {
                _entity.JobName = reader.GetString( _JobName );
            }

            int _ClientAddressID = reader.GetOrdinal("ClientAddressID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ClientAddressID))
            {
                _entity.ClientAddressID = reader.GetInt32( _ClientAddressID );
            }

            int _ContractID = reader.GetOrdinal("ContractID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ContractID))
            {
                _entity.ContractID = reader.GetInt32( _ContractID );
            }

            int _SiteID = reader.GetOrdinal("SiteID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SiteID))
            {
                _entity.SiteID = reader.GetInt32( _SiteID );
            }

            int _GroupCount = reader.GetOrdinal("GroupCount");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_GroupCount))
            {
                _entity.GroupCount = reader.GetInt32( _GroupCount );
            }

            int _LockedBy = reader.GetOrdinal("LockedBy");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_LockedBy))
            {
                _entity.LockedBy = reader.GetString( _LockedBy );
            }

            // LockedBy, LockedOn and IsLocked are read separately. Any of them can be DBNull while
            // the others hold values, and no consistency is enforced here.
            int _LockedOn = reader.GetOrdinal("LockedOn");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_LockedOn))
            {
                _entity.LockedOn = reader.GetDateTime( _LockedOn );
            }

            int _IsLocked = reader.GetOrdinal("IsLocked");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_IsLocked))
            {
                _entity.IsLocked = reader.GetBoolean( _IsLocked );
            }

            int _SchemeID = reader.GetOrdinal("SchemeID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SchemeID))
            {
                _entity.SchemeID = reader.GetInt32( _SchemeID );
            }

            // SamplePrepPcComplete is read as an Int32. A fractional percentage column would throw
            // here rather than be rounded.
            int _SamplePrepPcComplete = reader.GetOrdinal("SamplePrepPcComplete");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SamplePrepPcComplete))
            {
                _entity.SamplePrepPcComplete = reader.GetInt32( _SamplePrepPcComplete );
            }

            int _SamplePrepSizingComplete = reader.GetOrdinal("SamplePrepSizingComplete");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SamplePrepSizingComplete))
            {
                _entity.SamplePrepSizingComplete = reader.GetBoolean( _SamplePrepSizingComplete );
            }

            int _SamplePrepSizingPcReport = reader.GetOrdinal("SamplePrepSizingPcReport");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SamplePrepSizingPcReport))
            {
                // SamplePrepSizingPcReport uses GetDecimal and keeps the exact scale, unlike the
                // tonnage fields, which go through double.
                _entity.SamplePrepSizingPcReport = reader.GetDecimal( _SamplePrepSizingPcReport );
            }

            int _SamplePrepSizeSampleNo = reader.GetOrdinal("SamplePrepSizeSampleNo");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SamplePrepSizeSampleNo))
            {
                // SamplePrepSizeSampleNo is a 64-bit integer. A 32-bit column would throw
                // InvalidCastException rather than widen.
                _entity.SamplePrepSizeSampleNo = reader.GetInt64( _SamplePrepSizeSampleNo );
            }

            int _SamplePrepSizeDate = reader.GetOrdinal("SamplePrepSizeDate");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SamplePrepSizeDate))
            {
                _entity.SamplePrepSizeDate = reader.GetDateTime( _SamplePrepSizeDate );
            }

            int _DateFinished = reader.GetOrdinal("DateFinished");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_DateFinished))
            {
                _entity.DateFinished = reader.GetDateTime( _DateFinished );
            }

            int _PrepFinishedDate = reader.GetOrdinal("PrepFinishedDate");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_PrepFinishedDate))
            {
                _entity.PrepFinishedDate = reader.GetDateTime( _PrepFinishedDate );
            }

            int _ProductionListPriority = reader.GetOrdinal("ProductionListPriority");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ProductionListPriority))
            {
                _entity.ProductionListPriority = reader.GetInt32( _ProductionListPriority );
            }

            int _WebSubmissionID = reader.GetOrdinal("WebSubmissionID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_WebSubmissionID))
            {
                _entity.WebSubmissionID = reader.GetInt32( _WebSubmissionID );
            }

            int _OriginalDateFinished = reader.GetOrdinal("OriginalDateFinished");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_OriginalDateFinished))
            {
                _entity.OriginalDateFinished = reader.GetDateTime( _OriginalDateFinished );
            }

            int _BuyerID = reader.GetOrdinal("BuyerID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_BuyerID))
            {
                _entity.BuyerID = reader.GetInt32( _BuyerID );
            }

            int _AnalysisTonnage = reader.GetOrdinal("AnalysisTonnage");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_AnalysisTonnage))
            {
                _entity.AnalysisTonnage = Convert.ToDouble(reader.GetValue( _AnalysisTonnage ));
            }

            int _BusinessUnitName = reader.GetOrdinal("BusinessUnitName");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_BusinessUnitName))
            {
                _entity.BusinessUnitName = reader.GetString( _BusinessUnitName );
            }

            int _CoalTypeID = reader.GetOrdinal("CoalTypeID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_CoalTypeID))
            {
                _entity.CoalTypeID = reader.GetInt32( _CoalTypeID );
            }

            int _CustomerRef = reader.GetOrdinal("CustomerRef");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_CustomerRef))
            {
                _entity.CustomerRef = reader.GetString( _CustomerRef );
            }

            int _ExportCoalTypeID = reader.GetOrdinal("ExportCoalTypeID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ExportCoalTypeID))
            {
                _entity.ExportCoalTypeID = reader.GetInt32( _ExportCoalTypeID );
            }

            int _LoadingStartDate = reader.GetOrdinal("LoadingStartDate");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_LoadingStartDate))
            {
                _entity.LoadingStartDate = reader.GetDateTime( _LoadingStartDate );
            }

            int _LoadingFinishDate = reader.GetOrdinal("LoadingFinishDate");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_LoadingFinishDate))
            {
                _entity.LoadingFinishDate = reader.GetDateTime( _LoadingFinishDate );
            }

            int _LoadPortID = reader.GetOrdinal("LoadPortID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_LoadPortID))
            {
                _entity.LoadPortID = reader.GetInt32( _LoadPortID );
            }

            int _LotSize = reader.GetOrdinal("LotSize");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_LotSize))
            {
                // LotSize is converted the same loose way as AnalysisTonnage.
                _entity.LotSize = Convert.ToDouble(reader.GetValue( _LotSize ));
            }

            int _CompositeMass = reader.GetOrdinal("CompositeMass");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_CompositeMass))
            {
                // CompositeMass is converted the same loose way as AnalysisTonnage.
                _entity.CompositeMass = Convert.ToDouble(reader.GetValue( _CompositeMass ));
            }

            int _NumberOfLots = reader.GetOrdinal("NumberOfLots");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_NumberOfLots))
            {
                // NumberOfLots is strictly typed with GetInt32, unlike the nearby mass and size
                // fields.
                _entity.NumberOfLots = reader.GetInt32( _NumberOfLots );
            }

            int _BerthID = reader.GetOrdinal("BerthID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_BerthID))
            {
                _entity.BerthID = reader.GetInt32( _BerthID );
            }

            int _RemnantTon = reader.GetOrdinal("RemnantTon");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_RemnantTon))
            {
                // RemnantTon is converted the same loose way as AnalysisTonnage.
                _entity.RemnantTon = Convert.ToDouble(reader.GetValue( _RemnantTon ));
            }

            int _TaskCode = reader.GetOrdinal("TaskCode");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_TaskCode))
            {
                _entity.TaskCode = reader.GetString( _TaskCode );
            }

            int _TurnAroundTime = reader.GetOrdinal("TurnAroundTime");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_TurnAroundTime))
            {
                _entity.TurnAroundTime = reader.GetInt32( _TurnAroundTime );
            }

            int _VesselName = reader.GetOrdinal("VesselName");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_VesselName))
            {
                _entity.VesselName = reader.GetString( _VesselName );
            }

            int _VesselTonnage = reader.GetOrdinal("VesselTonnage");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_VesselTonnage))
            {
                // VesselTonnage is converted the same loose way as AnalysisTonnage.
                _entity.VesselTonnage = Convert.ToDouble(reader.GetValue( _VesselTonnage ));
            }

            int _WorkTypeID = reader.GetOrdinal("WorkTypeID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_WorkTypeID))
            {
                _entity.WorkTypeID = reader.GetInt32( _WorkTypeID );
            }

            int _ZigProductCode = reader.GetOrdinal("ZigProductCode");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ZigProductCode))
            {
                _entity.ZigProductCode = reader.GetString( _ZigProductCode );
            }

            int _ZigContractNo = reader.GetOrdinal("ZigContractNo");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ZigContractNo))
            {
                _entity.ZigContractNo = reader.GetString( _ZigContractNo );
            }

            int _ClientContact = reader.GetOrdinal("ClientContact");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ClientContact))
            {
                _entity.ClientContact = reader.GetString( _ClientContact );
            }

            int _CoreDiameter = reader.GetOrdinal("CoreDiameter");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_CoreDiameter))
            {
                // GetDecimal needs a decimal or numeric column. A float column would throw instead
                // of converting.
                _entity.CoreDiameter = reader.GetDecimal( _CoreDiameter );
            }

            int _DivisionID = reader.GetOrdinal("DivisionID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_DivisionID))
            {
                // DivisionID is the only 16-bit read. The column must be a smallint, since
                // GetInt16 throws on an int column, and the property must accept a short.
                _entity.DivisionID = reader.GetInt16( _DivisionID );
            }

            int _AssetID = reader.GetOrdinal("AssetID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_AssetID))
            {
                _entity.AssetID = reader.GetInt32( _AssetID );
            }

            int _TerminalID = reader.GetOrdinal("TerminalID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_TerminalID))
            {
                _entity.TerminalID = reader.GetInt32( _TerminalID );
            }

            int _ProductID = reader.GetOrdinal("ProductID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ProductID))
            {
                _entity.ProductID = reader.GetInt32( _ProductID );
            }

            int _GradeID = reader.GetOrdinal("GradeID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_GradeID))
            {
                _entity.GradeID = reader.GetInt32( _GradeID );
            }

            int _InvoiceValue = reader.GetOrdinal("InvoiceValue");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_InvoiceValue))
            {
                // Money values use GetDecimal so that no binary rounding is introduced.
                _entity.InvoiceValue = reader.GetDecimal( _InvoiceValue );
            }

            int _InvoiceCurrencyID = reader.GetOrdinal("InvoiceCurrencyID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_InvoiceCurrencyID))
            {
                _entity.InvoiceCurrencyID = reader.GetInt32( _InvoiceCurrencyID );
            }

            // The upper-case names must match the result set's column names as GetOrdinal compares
            // them. It tries a case-sensitive match first, then a case-insensitive one.
            int _PROFORMACURRENCYID = reader.GetOrdinal("PROFORMACURRENCYID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_PROFORMACURRENCYID))
            {
                _entity.PROFORMACURRENCYID = reader.GetInt32( _PROFORMACURRENCYID );
            }

            int _PROFORMAVALUE = reader.GetOrdinal("PROFORMAVALUE");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_PROFORMAVALUE))
            {
                // PROFORMAVALUE is read as a decimal, the same as InvoiceValue.
                _entity.PROFORMAVALUE = reader.GetDecimal( _PROFORMAVALUE );
            }

            int _TargetDate = reader.GetOrdinal("TargetDate");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_TargetDate))
            {
                _entity.TargetDate = reader.GetDateTime( _TargetDate );
            }

            int _TargetDateApprovedBy = reader.GetOrdinal("TargetDateApprovedBy");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_TargetDateApprovedBy))
            {
                _entity.TargetDateApprovedBy = reader.GetString( _TargetDateApprovedBy );
            }

            int _TargetDateApprovedOn = reader.GetOrdinal("TargetDateApprovedOn");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_TargetDateApprovedOn))
            {
                _entity.TargetDateApprovedOn = reader.GetDateTime( _TargetDateApprovedOn );
            }

            int _ExpectedDate = reader.GetOrdinal("ExpectedDate");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ExpectedDate))
            {
                _entity.ExpectedDate = reader.GetDateTime( _ExpectedDate );
            }

            int _IsJobHoldingArea = reader.GetOrdinal("IsJobHoldingArea");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_IsJobHoldingArea))
            {
                _entity.IsJobHoldingArea = reader.GetBoolean( _IsJobHoldingArea );
            }

            int _SourceSystemID = reader.GetOrdinal("SourceSystemID");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SourceSystemID))
            {
                // SourceSystemID is read with GetInt64, unlike the other foreign key IDs, which
                // are 32-bit.
                _entity.SourceSystemID = reader.GetInt64( _SourceSystemID );
            }

            int _SourceSystemJobName = reader.GetOrdinal("SourceSystemJobName");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SourceSystemJobName))
            {
                _entity.SourceSystemJobName = reader.GetString( _SourceSystemJobName );
            }

            int _SourceSystemLastIntegratedOn = reader.GetOrdinal("SourceSystemLastIntegratedOn");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_SourceSystemLastIntegratedOn))
            {
                _entity.SourceSystemLastIntegratedOn = reader.GetDateTime( _SourceSystemLastIntegratedOn );
            }

            int _RequestDate = reader.GetOrdinal("RequestDate");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_RequestDate))
            {
                _entity.RequestDate = reader.GetDateTime( _RequestDate );
            }

            int _TerminalOther = reader.GetOrdinal("TerminalOther");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_TerminalOther))
            {
                _entity.TerminalOther = reader.GetString( _TerminalOther );
            }

            int _ProductOther = reader.GetOrdinal("ProductOther");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_ProductOther))
            {
                _entity.ProductOther = reader.GetString( _ProductOther );
            }

            int _GradeOther = reader.GetOrdinal("GradeOther");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_GradeOther))
            {
                _entity.GradeOther = reader.GetString( _GradeOther );
            }

            int _JobTemplate = reader.GetOrdinal("JobTemplate");
            // Read value from data reader only if we found it non-null
            // For null values, default value defined in constructor of respective domain objects would kick-in
            if (!reader.IsDBNull(_JobTemplate))
            {
                _entity.JobTemplate = reader.GetString( _JobTemplate );
            }
            // The reader is neither advanced nor closed here. The caller owns the reader and calls
            // this method once per row it has already moved to.
            return _entity;
        }
    }
}
