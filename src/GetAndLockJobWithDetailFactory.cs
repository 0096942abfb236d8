using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so one instance can construct any number of rows; each call works only on the
    /// reader it is given.
    /// </summary>
    internal class GetAndLockJobWithDetailFactory :
        IDomainObjectFactory<Job>
    {
        /// <summary>
        /// Never calls Read, so the caller must already have moved the reader onto a row; the
        /// method reads that row and leaves the reader's position where it was. Columns are found
        /// by name, not position, so their order in the result set does not matter.
        /// </summary>
        public Job Construct(IDataReader reader)
        {
            // A NULL column skips its assignment, so the matching property keeps whatever value a
            // freshly constructed Job gives it.
            var jobs = new Job();

            // The IsDBNull test has to come before the typed read, because typed getters such as
            // GetInt32 cannot represent a NULL and are documented to need this check first.
            int ordClientID = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordClientID))
                jobs.ClientID = reader.GetInt32(ordClientID);

            // Only the string passed to GetOrdinal has to match the result set; the local variable
            // names play no part in the lookup.
            int ordClientOrderNo = reader.GetOrdinal("ClientOrderNO");
            if (!reader.IsDBNull(ordClientOrderNo))
                jobs.ClientOrderNO = reader.GetString(ordClientOrderNo);

            int ordConsignmentNote = reader.GetOrdinal("ConsignmentNote");
            if (!reader.IsDBNull(ordConsignmentNote))
                jobs.ConsignmentNote = reader.GetString(ordConsignmentNote);

            int ordCourierID = reader.GetOrdinal("CourierID");
            if (!reader.IsDBNull(ordCourierID))
                jobs.CourierID = reader.GetInt32(ordCourierID);

            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
                jobs.CreatedBy = reader.GetString(ordCreatedBy);

            // GetDateTime returns the stored value as the provider hands it over; this code
            // applies no time-zone conversion to CreatedOn, DateReceived or any later date column.
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
                jobs.CreatedOn = reader.GetDateTime(ordCreatedOn);

            int ordDateReceived = reader.GetOrdinal("DateReceived");
            if (!reader.IsDBNull(ordDateReceived))
                jobs.DateReceived = reader.GetDateTime(ordDateReceived);

            int ordDepartmentsID = reader.GetOrdinal("DepartmentsID");
            if (!reader.IsDBNull(ordDepartmentsID))
                jobs.DepartmentsID = reader.GetInt32(ordDepartmentsID);

            int ordEstimatedDaysToFinish = reader.GetOrdinal("EstimatedDaysToFinish");
            if (!reader.IsDBNull(ordEstimatedDaysToFinish))
                jobs.EstimatedDaysToFinish = reader.GetInt32(ordEstimatedDaysToFinish);

            // GetBoolean expects a column the provider exposes as a boolean, such as a SQL Server
            // bit; this code does no conversion from an integer 0 or 1.
            int ordFibrous = reader.GetOrdinal("Fibrous");
            if (!reader.IsDBNull(ordFibrous))
                jobs.Fibrous = reader.GetBoolean(ordFibrous);

            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
                jobs.Flags = reader.GetInt32(ordFlags);

            int ordJobDescription = reader.GetOrdinal("JobDescription");
            if (!reader.IsDBNull(ordJobDescription))
                jobs.JobDescription = reader.GetString(ordJobDescription);

            // JobID is read with GetInt64, so the read relies on the provider returning a 64-bit
            // value such as a bigint column; GetValue plus Convert is not used here.
            int ordJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordJobID))
                jobs.JobID = reader.GetInt64(ordJobID);

            int ordJobPrefix = reader.GetOrdinal("JobPrefix");
            if (!reader.IsDBNull(ordJobPrefix))
                jobs.JobPrefix = reader.GetString(ordJobPrefix);

            int ordJobSuffix = reader.GetOrdinal("JobSuffix");
            if (!reader.IsDBNull(ordJobSuffix))
                jobs.JobSuffix = reader.GetString(ordJobSuffix);

            int ordJobTypeID = reader.GetOrdinal("JobTypeID");
            if (!reader.IsDBNull(ordJobTypeID))
                jobs.JobTypeID = reader.GetInt32(ordJobTypeID);

            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
                jobs.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);

            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
                jobs.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);

            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordLocationID))
                jobs.LocationID = reader.GetInt32(ordLocationID);

            int ordProject = reader.GetOrdinal("Project");
            if (!reader.IsDBNull(ordProject))
                jobs.Project = reader.GetString(ordProject);

            int ordSamplePrepTypeID = reader.GetOrdinal("SamplePrepTypeID");
            if (!reader.IsDBNull(ordSamplePrepTypeID))
                jobs.SamplePrepTypeID = reader.GetInt32(ordSamplePrepTypeID);

            int ordSampleTypeID = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(ordSampleTypeID))
                jobs.SampleTypeID = reader.GetInt32(ordSampleTypeID);

            int ordStatusID = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordStatusID))
                jobs.StatusID = reader.GetInt32(ordStatusID);

            int ordTargetDaysToFinish = reader.GetOrdinal("TargetDaysToFinish");
            if (!reader.IsDBNull(ordTargetDaysToFinish))
                jobs.TargetDaysToFinish = reader.GetInt32(ordTargetDaysToFinish);

            int ordYardLocationID = reader.GetOrdinal("YardLocationID");
            if (!reader.IsDBNull(ordYardLocationID))
                jobs.YardLocationID = reader.GetInt32(ordYardLocationID);

            // The settings from ExtraBlankAt through RandomSplitPerCycle are plain Int32 reads,
            // and each is independent: a NULL in one of them leaves only that property untouched.
            int ordExtraBlankAt = reader.GetOrdinal("ExtraBlankAt");
            if (!reader.IsDBNull(ordExtraBlankAt))
                jobs.ExtraBlankAt = reader.GetInt32(ordExtraBlankAt);

            int ordBlankAtZero = reader.GetOrdinal("BlankAtZero");
            if (!reader.IsDBNull(ordBlankAtZero))
                jobs.BlankAtZero = reader.GetBoolean(ordBlankAtZero);

            int ordIsBlankFixed = reader.GetOrdinal("IsBlankFixed");
            if (!reader.IsDBNull(ordIsBlankFixed))
                jobs.IsBlankFixed = reader.GetBoolean(ordIsBlankFixed);

            int ordCycleSize = reader.GetOrdinal("CycleSize");
            if (!reader.IsDBNull(ordCycleSize))
                jobs.CycleSize = reader.GetInt32(ordCycleSize);

            int ordFixedStandardAt = reader.GetOrdinal("FixedStandardAt");
            if (!reader.IsDBNull(ordFixedStandardAt))
                jobs.FixedStandardAt = reader.GetInt32(ordFixedStandardAt);

            int ordRandomStandardPerCycle = reader.GetOrdinal("RandomStandardPerCycle");
            if (!reader.IsDBNull(ordRandomStandardPerCycle))
                jobs.RandomStandardPerCycle = reader.GetInt32(ordRandomStandardPerCycle);

            int ordFixedDuplicateAt = reader.GetOrdinal("FixedDuplicateAt");
            if (!reader.IsDBNull(ordFixedDuplicateAt))
                jobs.FixedDuplicateAt = reader.GetInt32(ordFixedDuplicateAt);

            int ordRandomDuplicatePerCycle = reader.GetOrdinal("RandomDuplicatePerCycle");
            if (!reader.IsDBNull(ordRandomDuplicatePerCycle))
                jobs.RandomDuplicatePerCycle = reader.GetInt32(ordRandomDuplicatePerCycle);

            int ordRandomSplitPerCycle = reader.GetOrdinal("RandomSplitPerCycle");
            if (!reader.IsDBNull(ordRandomSplitPerCycle))
                jobs.RandomSplitPerCycle = reader.GetInt32(ordRandomSplitPerCycle);

            int ordIncrementBetween = reader.GetOrdinal("IncrementBetween");
            if (!reader.IsDBNull(ordIncrementBetween))
                jobs.IncrementBetween = reader.GetInt32(ordIncrementBetween);

            // NumberInRanges is a second boolean column, read the same way as Fibrous.
            int ordNumberInRanges = reader.GetOrdinal("NumberInRanges");
            if (!reader.IsDBNull(ordNumberInRanges))
                jobs.NumberInRanges = reader.GetBoolean(ordNumberInRanges);

            int ordPriorityStatusID = reader.GetOrdinal("PriorityStatusID");
            if (!reader.IsDBNull(ordPriorityStatusID))
                jobs.PriorityStatusID = reader.GetInt32(ordPriorityStatusID);

            int ordSampleStatusID = reader.GetOrdinal("SampleStatusID");
            if (!reader.IsDBNull(ordSampleStatusID))
                jobs.SampleStatusID = reader.GetInt32(ordSampleStatusID);

            int ordPrebookSummaryOrder = reader.GetOrdinal("PrebookSummaryOrder");
            if (!reader.IsDBNull(ordPrebookSummaryOrder))
                jobs.PrebookSummaryOrder = reader.GetInt32(ordPrebookSummaryOrder);

            // ParentJobID uses GetInt64 like JobID, so both identifiers must keep the same 64-bit
            // column type.
            int ordParentJobID = reader.GetOrdinal("ParentJobID");
            if (!reader.IsDBNull(ordParentJobID))
                jobs.ParentJobID = reader.GetInt64(ordParentJobID);

            int ordWorkflowID = reader.GetOrdinal("WorkflowID");
            if (!reader.IsDBNull(ordWorkflowID))
                jobs.WorkflowID = reader.GetInt32(ordWorkflowID);

            int ordJobName = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(ordJobName))
                jobs.JobName = reader.GetString(ordJobName);

            int ordClientAddressID = reader.GetOrdinal("ClientAddressID");
            if (!reader.IsDBNull(ordClientAddressID))
                jobs.ClientAddressID = reader.GetInt32(ordClientAddressID);

            int ordContractID = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(ordContractID))
                jobs.ContractID = reader.GetInt32(ordContractID);

            int ordSiteID = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(ordSiteID))
                jobs.SiteID = reader.GetInt32(ordSiteID);

            int ordGroupCount = reader.GetOrdinal("GroupCount");
            if (!reader.IsDBNull(ordGroupCount))
                jobs.GroupCount = reader.GetInt32(ordGroupCount);

            // The column is "SamplePrepPCComplete" but the property is SamplePrepPcComplete; a
            // rename on either side must keep the string in step with the result set.
            int ordSamplePrepPCComplete = reader.GetOrdinal("SamplePrepPCComplete");
            if (!reader.IsDBNull(ordSamplePrepPCComplete))
                jobs.SamplePrepPcComplete = reader.GetInt32(ordSamplePrepPCComplete);

            int ordSamplePrepSizingComplete = reader.GetOrdinal("SamplePrepSizingComplete");
            if (!reader.IsDBNull(ordSamplePrepSizingComplete))
                jobs.SamplePrepSizingComplete = reader.GetBoolean(ordSamplePrepSizingComplete);

            // GetDecimal keeps the exact decimal value; unlike the tonnage and mass columns below,
            // it is not turned into a double.
            int ordSamplePrepSizingPCReport = reader.GetOrdinal("SamplePrepSizingPcReport");
            if (!reader.IsDBNull(ordSamplePrepSizingPCReport))
                jobs.SamplePrepSizingPcReport = reader.GetDecimal(ordSamplePrepSizingPCReport);

            int ordSamplePrepSizeSampleNo = reader.GetOrdinal("SamplePrepSizeSampleNo");
            // SamplePrepSizeSampleNo is read as Int64, so it needs a 64-bit column just as JobID
            // does.
            if (!reader.IsDBNull(ordSamplePrepSizeSampleNo))
                jobs.SamplePrepSizeSampleNo = reader.GetInt64(ordSamplePrepSizeSampleNo);

            int ordSamplePrepSizeDate = reader.GetOrdinal("SamplePrepSizeDate");
            if (!reader.IsDBNull(ordSamplePrepSizeDate))
                jobs.SamplePrepSizeDate = reader.GetDateTime(ordSamplePrepSizeDate);

            int ordBuyerID = reader.GetOrdinal("BuyerID");
            if (!reader.IsDBNull(ordBuyerID))
                jobs.BuyerID = reader.GetInt32(ordBuyerID);

            int ordAnalysisTonnage = reader.GetOrdinal("AnalysisTonnage");
            if (!reader.IsDBNull(ordAnalysisTonnage))
                jobs.AnalysisTonnage = Convert.ToDouble(reader.GetValue(ordAnalysisTonnage));

            int ordBusinessUnitName = reader.GetOrdinal("BusinessUnitName");
            if (!reader.IsDBNull(ordBusinessUnitName))
                jobs.BusinessUnitName = reader.GetString(ordBusinessUnitName);

            int ordCoalTypeID = reader.GetOrdinal("CoalTypeID");
            if (!reader.IsDBNull(ordCoalTypeID))
                jobs.CoalTypeID = reader.GetInt32(ordCoalTypeID);

            int ordCustomerRef = reader.GetOrdinal("CustomerRef");
            if (!reader.IsDBNull(ordCustomerRef))
                jobs.CustomerRef = reader.GetString(ordCustomerRef);

            int ordExportCoalTypeID = reader.GetOrdinal("ExportCoalTypeID");
            if (!reader.IsDBNull(ordExportCoalTypeID))
                jobs.ExportCoalTypeID = reader.GetInt32(ordExportCoalTypeID);

            int ordLoadingStartDate = reader.GetOrdinal("LoadingStartDate");
            if (!reader.IsDBNull(ordLoadingStartDate))
                jobs.LoadingStartDate = reader.GetDateTime(ordLoadingStartDate);

            int ordLoadingFinishDate = reader.GetOrdinal("LoadingFinishDate");
            if (!reader.IsDBNull(ordLoadingFinishDate))
                jobs.LoadingFinishDate = reader.GetDateTime(ordLoadingFinishDate);

            int ordLoadPortID = reader.GetOrdinal("LoadPortID");
            if (!reader.IsDBNull(ordLoadPortID))
                jobs.LoadPortID = reader.GetInt32(ordLoadPortID);

            int ordLotSize = reader.GetOrdinal("LotSize");
            if (!reader.IsDBNull(ordLotSize))
                jobs.LotSize = Convert.ToDouble(reader.GetValue(ordLotSize));

            int ordCompositeMass = reader.GetOrdinal("CompositeMass");
            if (!reader.IsDBNull(ordCompositeMass))
                jobs.CompositeMass = Convert.ToDouble(reader.GetValue(ordCompositeMass));

            // NumberOfLots sits among the double columns but is read with GetInt32 and no
            // conversion, so it must stay an integer column.
            int ordNumberOfLots = reader.GetOrdinal("NumberOfLots");
            if (!reader.IsDBNull(ordNumberOfLots))
                jobs.NumberOfLots = reader.GetInt32(ordNumberOfLots);

            int ordBerthID = reader.GetOrdinal("BerthID");
            if (!reader.IsDBNull(ordBerthID))
                jobs.BerthID = reader.GetInt32(ordBerthID);

            int ordRemnantTon = reader.GetOrdinal("RemnantTon");
            if (!reader.IsDBNull(ordRemnantTon))
                jobs.RemnantTon = Convert.ToDouble(reader.GetValue(ordRemnantTon));

            int ordTaskCode = reader.GetOrdinal("TaskCode");
            if (!reader.IsDBNull(ordTaskCode))
                jobs.TaskCode = reader.GetString(ordTaskCode);

            int ordTurnAroundTime = reader.GetOrdinal("TurnAroundTime");
            if (!reader.IsDBNull(ordTurnAroundTime))
                jobs.TurnAroundTime = reader.GetInt32(ordTurnAroundTime);

            int ordVesselName = reader.GetOrdinal("VesselName");
            if (!reader.IsDBNull(ordVesselName))
                jobs.VesselName = reader.GetString(ordVesselName);

            int ordVesselTonnage = reader.GetOrdinal("VesselTonnage");
            if (!reader.IsDBNull(ordVesselTonnage))
                jobs.VesselTonnage = Convert.ToDouble(reader.GetValue(ordVesselTonnage));

            int ordWorkTypeID = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(ordWorkTypeID))
                jobs.WorkTypeID = reader.GetInt32(ordWorkTypeID);

            int ordZigProductCode = reader.GetOrdinal("ZigProductCode");
            if (!reader.IsDBNull(ordZigProductCode))
                jobs.ZigProductCode = reader.GetString(ordZigProductCode);

            int ordZigContractNo = reader.GetOrdinal("ZigContractNo");
            if (!reader.IsDBNull(ordZigContractNo))
                jobs.ZigContractNo = reader.GetString(ordZigContractNo);

            int ordClientContact = reader.GetOrdinal("ClientContact");
            if (!reader.IsDBNull(ordClientContact))
                jobs.ClientContact = reader.GetString(ordClientContact);

            int ordCoreDiameter = reader.GetOrdinal("CoreDiameter");
            if (!reader.IsDBNull(ordCoreDiameter))
                jobs.CoreDiameter = reader.GetDecimal(ordCoreDiameter);

            // DivisionID is read with GetInt16, so the provider must return a 16-bit value, such
            // as a smallint column, in the range -32768 to 32767.
            int ordDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordDivisionID))
                jobs.DivisionID = reader.GetInt16(ordDivisionID);

            int ordProductID = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(ordProductID))
                jobs.ProductID = reader.GetInt32(ordProductID);

            // From here through SourceSystemLastIntegratedOn, ordProductID is reused as the
            // ordinal for each column in turn. Each block reassigns it before testing IsDBNull, so
            // a moved or copied block must keep its own GetOrdinal assignment; without it, the
            // block would read the previous column's position.
            ordProductID = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(ordProductID))
                jobs.GradeID = reader.GetInt32(ordProductID);

            ordProductID = reader.GetOrdinal("InvoiceValue");
            if (!reader.IsDBNull(ordProductID))
                jobs.InvoiceValue = reader.GetDecimal(ordProductID);

            ordProductID = reader.GetOrdinal("InvoiceCurrencyID");
            if (!reader.IsDBNull(ordProductID))
                jobs.InvoiceCurrencyID = reader.GetInt32(ordProductID);

            // The lookup uses this exact upper-case string, so the result set must expose a column
            // with that name; the property keeps the same spelling.
            ordProductID = reader.GetOrdinal("PROFORMACURRENCYID");
            if (!reader.IsDBNull(ordProductID))
                jobs.PROFORMACURRENCYID = reader.GetInt32(ordProductID);

            ordProductID = reader.GetOrdinal("PROFORMAVALUE");
            if (!reader.IsDBNull(ordProductID))
                jobs.PROFORMAVALUE = reader.GetDecimal(ordProductID);

            // TargetDate, TargetDateApprovedBy and TargetDateApprovedOn are read independently, so
            // any subset of them can be NULL and only the non-NULL ones are set.
            ordProductID = reader.GetOrdinal("TargetDate");
            if (!reader.IsDBNull(ordProductID))
                jobs.TargetDate = reader.GetDateTime(ordProductID);

            ordProductID = reader.GetOrdinal("TargetDateApprovedBy");
            if (!reader.IsDBNull(ordProductID))
                jobs.TargetDateApprovedBy = reader.GetString(ordProductID);

            ordProductID = reader.GetOrdinal("TargetDateApprovedOn");
            if (!reader.IsDBNull(ordProductID))
                jobs.TargetDateApprovedOn = reader.GetDateTime(ordProductID);

            ordProductID = reader.GetOrdinal("ExpectedDate");
            if (!reader.IsDBNull(ordProductID))
                jobs.ExpectedDate = reader.GetDateTime(ordProductID);
            
            // IsJobHoldingArea goes through GetBoolean, so its column must be boolean-typed like
            // the other flag columns.
            ordProductID = reader.GetOrdinal("IsJobHoldingArea");
            if (!reader.IsDBNull(ordProductID))
                jobs.IsJobHoldingArea = reader.GetBoolean(ordProductID);

            // SourceSystemID is another 64-bit read; SourceSystemJobName and
            // SourceSystemLastIntegratedOn after it follow the same NULL rule.
            ordProductID = reader.GetOrdinal("SourceSystemID");
            if (!reader.IsDBNull(ordProductID))
                jobs.SourceSystemID = reader.GetInt64(ordProductID);
            
            ordProductID = reader.GetOrdinal("SourceSystemJobName");
            if (!reader.IsDBNull(ordProductID))
                jobs.SourceSystemJobName = reader.GetString(ordProductID);
            
            ordProductID = reader.GetOrdinal("SourceSystemLastIntegratedOn");
            if (!reader.IsDBNull(ordProductID))
                jobs.SourceSystemLastIntegratedOn = reader.GetDateTime(ordProductID);

            // From here each ordinal again has its own local variable, so these blocks do not
            // depend on one another's assignments.
            int ordJobTemplate = reader.GetOrdinal("JobTemplate");
            if (!reader.IsDBNull(ordJobTemplate))
                jobs.JobTemplate = reader.GetString(ordJobTemplate);

            // The remaining text columns (client, site, contract, coal type, berth, load port and
            // buyer names or descriptions) are read only as strings. Any NULL one leaves its
            // property unset, whether or not the matching ID column above was filled.
            int ordClientName = reader.GetOrdinal("ClientName");
            if (!reader.IsDBNull(ordClientName))
                jobs.ClientName = reader.GetString(ordClientName);

            int ordClientAddress = reader.GetOrdinal("ClientAddress");
            if (!reader.IsDBNull(ordClientAddress))
                jobs.ClientAddress = reader.GetString(ordClientAddress);

            int ordSiteName = reader.GetOrdinal("SiteName");
            if (!reader.IsDBNull(ordSiteName))
                jobs.SiteName = reader.GetString(ordSiteName);

            int ordContractNumber = reader.GetOrdinal("ContractNumber");
            if (!reader.IsDBNull(ordContractNumber))
                jobs.ContractNumber = reader.GetString(ordContractNumber);

            int ordContractDescription = reader.GetOrdinal("ContractDescription");
            if (!reader.IsDBNull(ordContractDescription))
                jobs.ContractDescription = reader.GetString(ordContractDescription);

            int ordCoalTypeName = reader.GetOrdinal("CoalTypeName");
            if (!reader.IsDBNull(ordCoalTypeName))
                jobs.CoalTypeName = reader.GetString(ordCoalTypeName);

            int ordExportCoalTypeName = reader.GetOrdinal("ExportCoalTypeName");
            if (!reader.IsDBNull(ordExportCoalTypeName))
                jobs.ExportCoalTypeName = reader.GetString(ordExportCoalTypeName);

            int ordBerthName = reader.GetOrdinal("BerthName");
            if (!reader.IsDBNull(ordBerthName))
                jobs.BerthName = reader.GetString(ordBerthName);

            int ordLoadPortName = reader.GetOrdinal("LoadPortName");
            if (!reader.IsDBNull(ordLoadPortName))
                jobs.LoadPortName = reader.GetString(ordLoadPortName);

            int ordLoadPortDescription = reader.GetOrdinal("LoadPortDescription");
            if (!reader.IsDBNull(ordLoadPortDescription))
                jobs.LoadPortDescription = reader.GetString(ordLoadPortDescription);

            int ordBuyerName = reader.GetOrdinal("BuyerName");
            if (!reader.IsDBNull(ordBuyerName))
                jobs.BuyerName = reader.GetString(ordBuyerName);

            // The lock columns are read independently. A row with LockedBy set and LockedOn NULL
            // yields a Job with only LockedBy filled, and nothing here checks that LockedBy and
            // LockedOn agree with IsLocked.
            int ordLockedBy = reader.GetOrdinal("LockedBy");
            if (!reader.IsDBNull(ordLockedBy))
                jobs.LockedBy = reader.GetString(ordLockedBy);

            int ordLockedOn = reader.GetOrdinal("LockedOn");
            if (!reader.IsDBNull(ordLockedOn))
                jobs.LockedOn = reader.GetDateTime(ordLockedOn);

			// When IsLocked is NULL, the property keeps the Job's starting value; it is not forced
			// to false here.
			int ordIsLocked = reader.GetOrdinal("IsLocked");
		    if (!reader.IsDBNull(ordIsLocked))
			    jobs.IsLocked = reader.GetBoolean(ordIsLocked);

            // Every call that gets this far returns a new Job and never null; even a row whose
            // values are all NULL yields an object that holds only its starting values.
            return jobs;
        }
    }
}
