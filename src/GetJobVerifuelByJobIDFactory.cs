/*
 * Maps one row of a data reader onto a new JobVerifuel entity. Construct is called with a reader
 * already positioned on a row. It looks up each expected column by name, skips any column holding
 * database NULL, and copies each remaining value into the matching property using a typed getter
 * chosen for that column. The factory keeps no state between calls, so one instance can serve
 * every row of a result set. The reader is neither advanced nor closed here; both stay the
 * caller's job.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the generic factory contract for JobVerifuel, so code written against
    /// IDomainObjectFactory can build this entity from rows without knowing its columns. Being
    /// internal, the class can only be used inside its own assembly.
    /// </summary>
    internal sealed class GetJobVerifuelByJobIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.JobVerifuel>
    {
        /// <summary>
        /// Preconditions: the reader must be on a valid row, meaning Read has returned true. Every
        /// column name used below must exist in the result set, because GetOrdinal throws for an
        /// unknown name. Each non-NULL value must also have the storage type its getter expects.
        /// Each call returns a fresh object and touches no shared state.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.JobVerifuel Construct(System.Data.IDataReader reader)
        {
            // The entity starts with whatever values its own constructor gives. Properties whose
            // column is NULL are never assigned, so after mapping a NULL column looks the same as
            // a property that was never read.
            BraveNor.LIMS.DAL.BusinessEntities.JobVerifuel newObject = new BraveNor.LIMS.DAL.BusinessEntities.JobVerifuel();
            // One scratch index is reused for every column. Each step sets it before use, so no
            // step ever reads an index left over from another column.
            int ordinal;
            // GetOrdinal turns the column name into a position on every call. Nothing is cached,
            // so these lookups run again for each row passed in.
            ordinal = reader.GetOrdinal("JobID");
            // The IsDBNull guard comes before each typed getter because those getters are not
            // meant for NULL values. JobID is read as a 64-bit integer, so the column must be
            // stored as one.
            if (!reader.IsDBNull(ordinal)) newObject.JobID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("FleetID");
            if (!reader.IsDBNull(ordinal)) newObject.FleetID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("VesselName");
            // Text columns are read with GetString, which returns the stored text unchanged, with
            // no trimming or parsing.
            if (!reader.IsDBNull(ordinal)) newObject.VesselName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ClientOrderNo");
            if (!reader.IsDBNull(ordinal)) newObject.ClientOrderNo = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("BunkerDate");
            // Date columns are read with GetDateTime and copied as returned; no time zone
            // conversion happens here.
            if (!reader.IsDBNull(ordinal)) newObject.BunkerDate = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("GradeOrdered");
            if (!reader.IsDBNull(ordinal)) newObject.GradeOrdered = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("GradeSulphurContent");
            // The grade itself is an integer, but its sulphur content is read as text, so any
            // numeric meaning is left to later code.
            if (!reader.IsDBNull(ordinal)) newObject.GradeSulphurContent = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("FuelUsage");
            if (!reader.IsDBNull(ordinal)) newObject.FuelUsage = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("QuantityOrdered");
            // A measured value and the ID of its unit are read as two separate columns, here and
            // in the pairs below. No unit conversion happens in this method; both numbers are
            // copied exactly as stored.
            if (!reader.IsDBNull(ordinal)) newObject.QuantityOrdered = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("QuantityOrderedUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.QuantityOrderedUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Supplier");
            if (!reader.IsDBNull(ordinal)) newObject.Supplier = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(ordinal)) newObject.ProductID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ProductGradeID");
            if (!reader.IsDBNull(ordinal)) newObject.ProductGradeID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ProductGradeSulphurContent");
            if (!reader.IsDBNull(ordinal)) newObject.ProductGradeSulphurContent = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("BunkerInstallation");
            if (!reader.IsDBNull(ordinal)) newObject.BunkerInstallation = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Density");
            // Density is stored as text while its unit ID is an integer. A value such as "991.5"
            // stays a string on the entity.
            if (!reader.IsDBNull(ordinal)) newObject.Density = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("DensityUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.DensityUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Viscocity");
            if (!reader.IsDBNull(ordinal)) newObject.Viscocity = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ViscocityTempurature");
            // Decimal columns keep exact precision through GetDecimal. For example, a stored 50.0
            // becomes the decimal 50.0 with no rounding.
            if (!reader.IsDBNull(ordinal)) newObject.ViscocityTempurature = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("ViscocityTempuratureUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.ViscocityTempuratureUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("StartPumping");
            // The pumping start is read here as a DateTime. A separate StartPumpingTime text
            // column is read further down, and the two are never combined in this method.
            if (!reader.IsDBNull(ordinal)) newObject.StartPumping = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("Sulphur");
            if (!reader.IsDBNull(ordinal)) newObject.Sulphur = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("SulphurUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.SulphurUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("EndPumping");
            if (!reader.IsDBNull(ordinal)) newObject.EndPumping = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("Flashpoint");
            if (!reader.IsDBNull(ordinal)) newObject.Flashpoint = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("FlashpointUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.FlashpointUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("DeliveredVolume");
            // DeliveredVolume follows the value-plus-unit pattern with a decimal value. If the
            // column is NULL, the property keeps its constructor default and the unit ID below is
            // still read on its own.
            if (!reader.IsDBNull(ordinal)) newObject.DeliveredVolume = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("DeliveredVolumeUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.DeliveredVolumeUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("DeliveredTempurature");
            if (!reader.IsDBNull(ordinal)) newObject.DeliveredTempurature = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("DeliveredTempuratureUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.DeliveredTempuratureUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("DeliveredQty");
            if (!reader.IsDBNull(ordinal)) newObject.DeliveredQty = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("DeliveredQtyUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.DeliveredQtyUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("WeatherCondition");
            if (!reader.IsDBNull(ordinal)) newObject.WeatherCondition = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("SeaState");
            if (!reader.IsDBNull(ordinal)) newObject.SeaState = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("PumpingRate");
            // The pumping rate and its unit are independent columns. A NULL rate alongside a
            // non-NULL unit ID leaves only the unit assigned.
            if (!reader.IsDBNull(ordinal)) newObject.PumpingRate = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("PumpingRateUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.PumpingRateUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("FuelTemperatureDelivery");
            if (!reader.IsDBNull(ordinal)) newObject.FuelTemperatureDelivery = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("FuelTemperatureDeliveryUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.FuelTemperatureDeliveryUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Feedback");
            if (!reader.IsDBNull(ordinal)) newObject.Feedback = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("IsNoticeGiven");
            // Boolean columns are read with GetBoolean, so the stored type must be a true/false
            // type rather than a number or text.
            if (!reader.IsDBNull(ordinal)) newObject.IsNoticeGiven = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("SampleGivenTo");
            if (!reader.IsDBNull(ordinal)) newObject.SampleGivenTo = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("SepConfiguration");
            if (!reader.IsDBNull(ordinal)) newObject.SepConfiguration = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("SepInletTemperature");
            // The separator inlet temperature and flow rate are read as whole numbers with
            // GetInt32, unlike the decimal temperatures above. The getter has to match each
            // column's storage type.
            if (!reader.IsDBNull(ordinal)) newObject.SepInletTemperature = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("SepInletTempUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.SepInletTempUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("SepInletFlowRate");
            if (!reader.IsDBNull(ordinal)) newObject.SepInletFlowRate = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("SepInletFlowRateUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.SepInletFlowRateUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("VesselLocation");
            if (!reader.IsDBNull(ordinal)) newObject.VesselLocation = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("Flags");
            // Flags is copied as a plain integer; no individual bits are interpreted here.
            if (!reader.IsDBNull(ordinal)) newObject.Flags = reader.GetInt32(ordinal);

            // The created and last-updated audit columns are copied as stored. This method never
            // sets or stamps them.
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal)) newObject.CreatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal)) newObject.CreatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal)) newObject.LastUpdatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal)) newObject.LastUpdatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ReasonForNotice");
            if (!reader.IsDBNull(ordinal)) newObject.ReasonForNotice = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("DensityTempurature");
            if (!reader.IsDBNull(ordinal)) newObject.DensityTempurature = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("DensityTempuratureUnitID");
            if (!reader.IsDBNull(ordinal)) newObject.DensityTempuratureUnitID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("StartPumpingTime");
            // StartPumpingTime and EndPumpingTime are text and are kept apart from the
            // StartPumping and EndPumping dates read earlier.
            if (!reader.IsDBNull(ordinal)) newObject.StartPumpingTime = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("EndPumpingTime");
            if (!reader.IsDBNull(ordinal)) newObject.EndPumpingTime = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal)) newObject.ClientID = reader.GetInt32(ordinal);

            // This lookup runs after the earlier ClientOrderNo assignment, so a non-NULL value
            // here overwrites it. For example, "A1" read earlier followed by "B2" here leaves
            // "B2". If this column is NULL, the earlier value stays.
            ordinal = reader.GetOrdinal("ClientOrderNO");
            // "ClientOrderNO" differs from "ClientOrderNo" above only in letter case; both fill
            // ClientOrderNo. Both names must resolve, or GetOrdinal throws.
            if (!reader.IsDBNull(ordinal)) newObject.ClientOrderNo = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ConsignmentNote");
            if (!reader.IsDBNull(ordinal)) newObject.ConsignmentNote = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CourierID");
            if (!reader.IsDBNull(ordinal)) newObject.CourierID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("DateReceived");
            if (!reader.IsDBNull(ordinal)) newObject.DateReceived = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("DepartmentsID");
            if (!reader.IsDBNull(ordinal)) newObject.DepartmentsID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("EstimatedDaysToFinish");
            if (!reader.IsDBNull(ordinal)) newObject.EstimatedDaysToFinish = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Fibrous");
            // Fibrous is a true/false flag read with GetBoolean like the other flags in this
            // method.
            if (!reader.IsDBNull(ordinal)) newObject.Fibrous = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("JobDescription");
            if (!reader.IsDBNull(ordinal)) newObject.JobDescription = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("JobPrefix");
            if (!reader.IsDBNull(ordinal)) newObject.JobPrefix = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("JobSuffix");
            if (!reader.IsDBNull(ordinal)) newObject.JobSuffix = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("JobTypeID");
            if (!reader.IsDBNull(ordinal)) newObject.JobTypeID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal)) newObject.LocationID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Project");
            if (!reader.IsDBNull(ordinal)) newObject.Project = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("SamplePrepTypeID");
            if (!reader.IsDBNull(ordinal)) newObject.SamplePrepTypeID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(ordinal)) newObject.SampleTypeID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ordinal)) newObject.StatusID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("TargetDaysToFinish");
            if (!reader.IsDBNull(ordinal)) newObject.TargetDaysToFinish = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("YardLocationID");
            if (!reader.IsDBNull(ordinal)) newObject.YardLocationID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ExtraBlankAt");
            // This block of layout settings (blank, standard, duplicate and split positions, cycle
            // size, increment) is copied as integers and flags only. None of them is checked
            // against another here; for example, a CycleSize of 0 is stored as 0.
            if (!reader.IsDBNull(ordinal)) newObject.ExtraBlankAt = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("BlankAtZero");
            if (!reader.IsDBNull(ordinal)) newObject.BlankAtZero = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("IsBlankFixed");
            if (!reader.IsDBNull(ordinal)) newObject.IsBlankFixed = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("CycleSize");
            if (!reader.IsDBNull(ordinal)) newObject.CycleSize = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("FixedStandardAt");
            if (!reader.IsDBNull(ordinal)) newObject.FixedStandardAt = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("RandomStandardPerCycle");
            if (!reader.IsDBNull(ordinal)) newObject.RandomStandardPerCycle = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("FixedDuplicateAt");
            if (!reader.IsDBNull(ordinal)) newObject.FixedDuplicateAt = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("RandomDuplicatePerCycle");
            if (!reader.IsDBNull(ordinal)) newObject.RandomDuplicatePerCycle = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("RandomSplitPerCycle");
            if (!reader.IsDBNull(ordinal)) newObject.RandomSplitPerCycle = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("IncrementBetween");
            if (!reader.IsDBNull(ordinal)) newObject.IncrementBetween = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("NumberInRanges");
            if (!reader.IsDBNull(ordinal)) newObject.NumberInRanges = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("PriorityStatusID");
            if (!reader.IsDBNull(ordinal)) newObject.PriorityStatusID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("SampleStatusID");
            if (!reader.IsDBNull(ordinal)) newObject.SampleStatusID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("PrebookSummaryOrder");
            if (!reader.IsDBNull(ordinal)) newObject.PrebookSummaryOrder = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ParentJobID");
            // ParentJobID is 64-bit, matching JobID, so its column must use the same 64-bit
            // storage.
            if (!reader.IsDBNull(ordinal)) newObject.ParentJobID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("WorkflowID");
            if (!reader.IsDBNull(ordinal)) newObject.WorkflowID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(ordinal)) newObject.JobName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ClientAddressID");
            if (!reader.IsDBNull(ordinal)) newObject.ClientAddressID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(ordinal)) newObject.ContractID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(ordinal)) newObject.SiteID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("GroupCount");
            if (!reader.IsDBNull(ordinal)) newObject.GroupCount = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("LockedBy");
            if (!reader.IsDBNull(ordinal)) newObject.LockedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("LockedOn");
            // The lock columns are copied independently. Nothing here checks that IsLocked agrees
            // with LockedBy or LockedOn.
            if (!reader.IsDBNull(ordinal)) newObject.LockedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("IsLocked");
            if (!reader.IsDBNull(ordinal)) newObject.IsLocked = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ordinal)) newObject.SchemeID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("SamplePrepPcComplete");
            if (!reader.IsDBNull(ordinal)) newObject.SamplePrepPcComplete = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("SamplePrepSizingComplete");
            if (!reader.IsDBNull(ordinal)) newObject.SamplePrepSizingComplete = reader.GetBoolean(ordinal);

            ordinal = reader.GetOrdinal("SamplePrepSizingPcReport");
            if (!reader.IsDBNull(ordinal)) newObject.SamplePrepSizingPcReport = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("SamplePrepSizeSampleNo");
            if (!reader.IsDBNull(ordinal)) newObject.SamplePrepSizeSampleNo = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("SamplePrepSizeDate");
            if (!reader.IsDBNull(ordinal)) newObject.SamplePrepSizeDate = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("DateFinished");
            if (!reader.IsDBNull(ordinal)) newObject.DateFinished = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("PrepFinishedDate");
            if (!reader.IsDBNull(ordinal)) newObject.PrepFinishedDate = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("ProductionListPriority");
            if (!reader.IsDBNull(ordinal)) newObject.ProductionListPriority = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("WebSubmissionID");
            if (!reader.IsDBNull(ordinal)) newObject.WebSubmissionID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("OriginalDateFinished");
            if (!reader.IsDBNull(ordinal)) newObject.OriginalDateFinished = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("BuyerID");
            if (!reader.IsDBNull(ordinal)) newObject.BuyerID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("AnalysisTonnage");
            if (!reader.IsDBNull(ordinal)) newObject.AnalysisTonnage = System.Convert.ToDouble(reader.GetValue(ordinal));

            ordinal = reader.GetOrdinal("BusinessUnitName");
            if (!reader.IsDBNull(ordinal)) newObject.BusinessUnitName = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CoalTypeID");
            if (!reader.IsDBNull(ordinal)) newObject.CoalTypeID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("CustomerRef");
            if (!reader.IsDBNull(ordinal)) newObject.CustomerRef = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ExportCoalTypeID");
            if (!reader.IsDBNull(ordinal)) newObject.ExportCoalTypeID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("LoadingStartDate");
            if (!reader.IsDBNull(ordinal)) newObject.LoadingStartDate = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("LoadingFinishDate");
            if (!reader.IsDBNull(ordinal)) newObject.LoadingFinishDate = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("LoadPortID");
            if (!reader.IsDBNull(ordinal)) newObject.LoadPortID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("LotSize");
            // LotSize, CompositeMass, RemnantTon and VesselTonnage use the same
            // GetValue-and-convert pattern, so each accepts any numeric column type.
            if (!reader.IsDBNull(ordinal)) newObject.LotSize = System.Convert.ToDouble(reader.GetValue(ordinal));

            ordinal = reader.GetOrdinal("CompositeMass");
            if (!reader.IsDBNull(ordinal)) newObject.CompositeMass = System.Convert.ToDouble(reader.GetValue(ordinal));

            ordinal = reader.GetOrdinal("NumberOfLots");
            if (!reader.IsDBNull(ordinal)) newObject.NumberOfLots = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("BerthID");
            if (!reader.IsDBNull(ordinal)) newObject.BerthID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("RemnantTon");
            if (!reader.IsDBNull(ordinal)) newObject.RemnantTon = System.Convert.ToDouble(reader.GetValue(ordinal));

            ordinal = reader.GetOrdinal("TaskCode");
            if (!reader.IsDBNull(ordinal)) newObject.TaskCode = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("TurnAroundTime");
            if (!reader.IsDBNull(ordinal)) newObject.TurnAroundTime = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("VesselTonnage");
            if (!reader.IsDBNull(ordinal)) newObject.VesselTonnage = System.Convert.ToDouble(reader.GetValue(ordinal));

            ordinal = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(ordinal)) newObject.WorkTypeID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ZigProductCode");
            // Both Zig columns are copied as text with no format check.
            if (!reader.IsDBNull(ordinal)) newObject.ZigProductCode = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ZigContractNo");
            if (!reader.IsDBNull(ordinal)) newObject.ZigContractNo = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("ClientContact");
            if (!reader.IsDBNull(ordinal)) newObject.ClientContact = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("CoreDiameter");
            // CoreDiameter is read as an exact decimal.
            if (!reader.IsDBNull(ordinal)) newObject.CoreDiameter = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("DivisionID");
            // DivisionID is read with GetInt16, so the column must be stored as a 16-bit integer;
            // a wider integer column would not match this getter.
            if (!reader.IsDBNull(ordinal)) newObject.DivisionID = reader.GetInt16(ordinal);

            ordinal = reader.GetOrdinal("AssetID");
            if (!reader.IsDBNull(ordinal)) newObject.AssetID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("TerminalID");
            if (!reader.IsDBNull(ordinal)) newObject.TerminalID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(ordinal)) newObject.GradeID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("Installation");
            if (!reader.IsDBNull(ordinal)) newObject.Installation = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("SulphurLevel");
            if (!reader.IsDBNull(ordinal)) newObject.SulphurLevel = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("DensityType");
            if (!reader.IsDBNull(ordinal)) newObject.DensityType = reader.GetString(ordinal);
            // The reader is still on the same row after mapping. The caller must call Read to move
            // on before calling Construct again.
            return newObject;
        }
    }
}
