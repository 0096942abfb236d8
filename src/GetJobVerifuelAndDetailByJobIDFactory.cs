/*
 * Turns the current row of a data reader into one filled JobVerifuel entity. The row's result set
 * mixes bunker, pumping and delivery measurements with general job columns. Construct creates an
 * empty entity, then works through the columns one by one: it finds each column's position by
 * name, skips it when the value is database null, and otherwise copies it into the property of the
 * same name with a typed getter. A property whose column is null keeps the value a newly
 * constructed JobVerifuel holds. The reader is never advanced, so each call builds the object for
 * whichever row the caller has already moved to.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    ///<summary>
    ///Constructs domain objects from an <see cref="IDataReader"/>.
    ///</summary>
    internal sealed class GetJobVerifuelAndDetailByJobIDFactory: IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.JobVerifuel>
    {
        /// <summary>
        /// Precondition: reader is open and on a row, and its result set contains every column
        /// named below. GetOrdinal throws IndexOutOfRangeException for a name it cannot find, so
        /// one missing column stops the whole build and no partly filled object is returned. The
        /// factory keeps no state between calls, so one instance can build any number of rows.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.JobVerifuel Construct (IDataReader reader)
        {
            // A new entity on every call, so objects returned by earlier calls are never touched
            // again and the caller may keep each one.
            BraveNor.LIMS.DAL.BusinessEntities.JobVerifuel item = new BraveNor.LIMS.DAL.BusinessEntities.JobVerifuel();
            // One index variable serves every step. Each step assigns it from GetOrdinal before
            // using it, so a position found for one column never carries into the next read.
            int ColIndex;
            
            // JobID goes through GetInt64, so the column must map to a 64-bit integer. Typed
            // getters such as GetInt64 do not convert between types: on SqlDataReader, an int
            // column here throws InvalidCastException instead of widening.
            ColIndex = reader.GetOrdinal("JobID");
            // The null test has to come before the read, because a typed getter throws on a
            // database null instead of returning a default. Example: if JobID is NULL the
            // assignment is skipped and JobID keeps its constructed value; if it is 1045 the
            // property becomes 1045L.
            if (!reader.IsDBNull(ColIndex))
            {
                item.JobID = reader.GetInt64(ColIndex);
            }

            ColIndex = reader.GetOrdinal("FleetID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.FleetID = reader.GetInt32(ColIndex);
            }

            // First of two steps that fill ClientOrderNo. If the later ClientOrderNO step finds a
            // non-null value, that value overwrites this one. If the later step finds null, the
            // value read here stays.
            ColIndex = reader.GetOrdinal("ClientOrderNo");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ClientOrderNo = reader.GetString(ColIndex);
            }

            // GetDateTime accepts date and datetime-type columns. A text column holding a date is
            // not parsed; it throws instead.
            ColIndex = reader.GetOrdinal("BunkerDate");
            if (!reader.IsDBNull(ColIndex))
            {
                item.BunkerDate = reader.GetDateTime(ColIndex);
            }

            // GradeOrdered arrives as an integer, while the grade's sulphur content in the next
            // step is copied as text. The two are stored side by side and never checked against
            // each other.
            ColIndex = reader.GetOrdinal("GradeOrdered");
            if (!reader.IsDBNull(ColIndex))
            {
                item.GradeOrdered = reader.GetInt32(ColIndex);
            }

            // Copied as stored, with no parsing, trimming or unit handling; any numeric meaning is
            // left to whoever reads the property.
            ColIndex = reader.GetOrdinal("GradeSulphurContent");
            if (!reader.IsDBNull(ColIndex))
            {
                item.GradeSulphurContent = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("FuelUsage");
            if (!reader.IsDBNull(ColIndex))
            {
                item.FuelUsage = reader.GetString(ColIndex);
            }

            // The quantity and its unit id come from separate columns and are copied
            // independently. When only one of them is null, the entity ends up with the other set
            // and this one unset, and nothing here makes them agree.
            ColIndex = reader.GetOrdinal("QuantityOrdered");
            if (!reader.IsDBNull(ColIndex))
            {
                item.QuantityOrdered = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("QuantityOrderedUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.QuantityOrderedUnitID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("Supplier");
            if (!reader.IsDBNull(ColIndex))
            {
                item.Supplier = reader.GetString(ColIndex);
            }

            // ProductID and ProductGradeID are plain integers copied as they are. No lookup or
            // existence check happens here, so an id that refers to nothing is still copied.
            ColIndex = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ProductID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ProductGradeID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ProductGradeID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ProductGradeSulphurContent");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ProductGradeSulphurContent = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("BunkerInstallation");
            if (!reader.IsDBNull(ColIndex))
            {
                item.BunkerInstallation = reader.GetString(ColIndex);
            }

            // Density is text while its unit in the next step is an integer id. The text is not
            // validated as a number, so any string the column holds reaches the property.
            ColIndex = reader.GetOrdinal("Density");
            if (!reader.IsDBNull(ColIndex))
            {
                item.Density = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("DensityUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DensityUnitID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("Viscocity");
            if (!reader.IsDBNull(ColIndex))
            {
                item.Viscocity = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ViscocityTempurature");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ViscocityTempurature = reader.GetDecimal(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ViscocityTempuratureUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ViscocityTempuratureUnitID = reader.GetInt32(ColIndex);
            }

            // StartPumping is a DateTime. StartPumpingTime, further down, is a separate text
            // column copied on its own, and the two are never combined or compared.
            ColIndex = reader.GetOrdinal("StartPumping");
            if (!reader.IsDBNull(ColIndex))
            {
                item.StartPumping = reader.GetDateTime(ColIndex);
            }

            // Sulphur follows the same value-plus-unit-id pattern as Density: text for the value,
            // an integer for its unit, each copied only when its own column is non-null.
            ColIndex = reader.GetOrdinal("Sulphur");
            if (!reader.IsDBNull(ColIndex))
            {
                item.Sulphur = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SulphurUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SulphurUnitID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("EndPumping");
            if (!reader.IsDBNull(ColIndex))
            {
                item.EndPumping = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("Flashpoint");
            if (!reader.IsDBNull(ColIndex))
            {
                item.Flashpoint = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("FlashpointUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.FlashpointUnitID = reader.GetInt32(ColIndex);
            }

            // The delivered volume, temperature and quantity values all use GetDecimal, so their
            // columns must be decimal-typed. Each value's unit id is read as Int32 in the step
            // that follows it.
            ColIndex = reader.GetOrdinal("DeliveredVolume");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DeliveredVolume = reader.GetDecimal(ColIndex);
            }

            ColIndex = reader.GetOrdinal("DeliveredVolumeUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DeliveredVolumeUnitID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("DeliveredTempurature");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DeliveredTempurature = reader.GetDecimal(ColIndex);
            }

            ColIndex = reader.GetOrdinal("DeliveredTempuratureUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DeliveredTempuratureUnitID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("DeliveredQty");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DeliveredQty = reader.GetDecimal(ColIndex);
            }

            ColIndex = reader.GetOrdinal("DeliveredQtyUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DeliveredQtyUnitID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("WeatherCondition");
            if (!reader.IsDBNull(ColIndex))
            {
                item.WeatherCondition = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SeaState");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SeaState = reader.GetString(ColIndex);
            }

            // PumpingRate and FuelTemperatureDelivery keep the same decimal value and Int32 unit
            // id pairing as the delivered measurements above.
            ColIndex = reader.GetOrdinal("PumpingRate");
            if (!reader.IsDBNull(ColIndex))
            {
                item.PumpingRate = reader.GetDecimal(ColIndex);
            }

            ColIndex = reader.GetOrdinal("PumpingRateUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.PumpingRateUnitID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("FuelTemperatureDelivery");
            if (!reader.IsDBNull(ColIndex))
            {
                item.FuelTemperatureDelivery = reader.GetDecimal(ColIndex);
            }

            ColIndex = reader.GetOrdinal("FuelTemperatureDeliveryUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.FuelTemperatureDeliveryUnitID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("Feedback");
            if (!reader.IsDBNull(ColIndex))
            {
                item.Feedback = reader.GetString(ColIndex);
            }

            // GetBoolean needs a bit column. An int column holding 0 or 1 throws here instead of
            // being turned into false or true.
            ColIndex = reader.GetOrdinal("IsNoticeGiven");
            if (!reader.IsDBNull(ColIndex))
            {
                item.IsNoticeGiven = reader.GetBoolean(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SampleGivenTo");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SampleGivenTo = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SepConfiguration");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SepConfiguration = reader.GetString(ColIndex);
            }

            // This temperature, unlike the delivery temperatures read with GetDecimal, uses
            // GetInt32, so the column must be an integer type. A decimal column here throws on
            // SqlDataReader.
            ColIndex = reader.GetOrdinal("SepInletTemperature");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SepInletTemperature = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SepInletTempUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SepInletTempUnitID = reader.GetInt32(ColIndex);
            }

            // The separator flow rate and its unit id are both Int32, matching the inlet
            // temperature pair just above.
            ColIndex = reader.GetOrdinal("SepInletFlowRate");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SepInletFlowRate = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SepInletFlowRateUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SepInletFlowRateUnitID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("VesselLocation");
            if (!reader.IsDBNull(ColIndex))
            {
                item.VesselLocation = reader.GetString(ColIndex);
            }

            // Flags is copied whole as one int. No individual bits are read, checked or decoded at
            // this point.
            ColIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ColIndex))
            {
                item.Flags = reader.GetInt32(ColIndex);
            }
            
            // The audit columns are copied from the row like any other. Nothing here fills them
            // from the clock or the current user, so a null column leaves the property at its
            // constructed value.
            ColIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ColIndex))
            {
                item.CreatedOn = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ColIndex))
            {
                item.CreatedBy = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ColIndex))
            {
                item.LastUpdatedOn = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ColIndex))
            {
                item.LastUpdatedBy = reader.GetString(ColIndex);
            }



            // Every read goes through an ordinal found by name, so the order of columns in the
            // result set does not matter. That holds unless the reader was opened with
            // CommandBehavior.SequentialAccess, which needs columns read in ascending ordinal
            // order.
            ColIndex = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ClientID = reader.GetInt32(ColIndex);
            }

            // This lookup differs from "ClientOrderNo" above only in letter case. GetOrdinal on
            // SqlDataReader tries an exact match first and then falls back to a case-insensitive
            // one, so if the result set carries only one of the two spellings, both lookups land on
            // the same column. Both fill ClientOrderNo.
            ColIndex = reader.GetOrdinal("ClientOrderNO");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ClientOrderNo = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ConsignmentNote");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ConsignmentNote = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("CourierID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.CourierID = reader.GetInt32(ColIndex);
            }

            // DateReceived is one of several job dates copied independently. No ordering between
            // them, such as received before finished, is enforced here.
            ColIndex = reader.GetOrdinal("DateReceived");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DateReceived = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("DepartmentsID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DepartmentsID = reader.GetInt32(ColIndex);
            }

            // EstimatedDaysToFinish and TargetDaysToFinish are whole-day counts read as Int32. No
            // date arithmetic is done with them here.
            ColIndex = reader.GetOrdinal("EstimatedDaysToFinish");
            if (!reader.IsDBNull(ColIndex))
            {
                item.EstimatedDaysToFinish = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("Fibrous");
            if (!reader.IsDBNull(ColIndex))
            {
                item.Fibrous = reader.GetBoolean(ColIndex);
            }

            ColIndex = reader.GetOrdinal("JobDescription");
            if (!reader.IsDBNull(ColIndex))
            {
                item.JobDescription = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("JobPrefix");
            if (!reader.IsDBNull(ColIndex))
            {
                item.JobPrefix = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("JobSuffix");
            if (!reader.IsDBNull(ColIndex))
            {
                item.JobSuffix = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("JobTypeID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.JobTypeID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.LocationID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("Project");
            if (!reader.IsDBNull(ColIndex))
            {
                item.Project = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SamplePrepTypeID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SamplePrepTypeID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SampleTypeID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.StatusID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("TargetDaysToFinish");
            if (!reader.IsDBNull(ColIndex))
            {
                item.TargetDaysToFinish = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("YardLocationID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.YardLocationID = reader.GetInt32(ColIndex);
            }

            // The blank, standard, duplicate and split settings that follow mix Int32 counts or
            // positions with bit flags. Each is copied as stored, with no check that, for
            // instance, a position lies within CycleSize.
            ColIndex = reader.GetOrdinal("ExtraBlankAt");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ExtraBlankAt = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("BlankAtZero");
            if (!reader.IsDBNull(ColIndex))
            {
                item.BlankAtZero = reader.GetBoolean(ColIndex);
            }

            ColIndex = reader.GetOrdinal("IsBlankFixed");
            if (!reader.IsDBNull(ColIndex))
            {
                item.IsBlankFixed = reader.GetBoolean(ColIndex);
            }

            ColIndex = reader.GetOrdinal("CycleSize");
            if (!reader.IsDBNull(ColIndex))
            {
                item.CycleSize = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("FixedStandardAt");
            if (!reader.IsDBNull(ColIndex))
            {
                item.FixedStandardAt = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("RandomStandardPerCycle");
            if (!reader.IsDBNull(ColIndex))
            {
                item.RandomStandardPerCycle = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("FixedDuplicateAt");
            if (!reader.IsDBNull(ColIndex))
            {
                item.FixedDuplicateAt = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("RandomDuplicatePerCycle");
            if (!reader.IsDBNull(ColIndex))
            {
                item.RandomDuplicatePerCycle = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("RandomSplitPerCycle");
            if (!reader.IsDBNull(ColIndex))
            {
                item.RandomSplitPerCycle = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("IncrementBetween");
            if (!reader.IsDBNull(ColIndex))
            {
                item.IncrementBetween = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("NumberInRanges");
            if (!reader.IsDBNull(ColIndex))
            {
                item.NumberInRanges = reader.GetBoolean(ColIndex);
            }

            ColIndex = reader.GetOrdinal("PriorityStatusID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.PriorityStatusID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SampleStatusID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SampleStatusID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("PrebookSummaryOrder");
            if (!reader.IsDBNull(ColIndex))
            {
                item.PrebookSummaryOrder = reader.GetInt32(ColIndex);
            }

            // ParentJobID uses GetInt64, the same width as JobID, so both columns must be
            // bigint-typed.
            ColIndex = reader.GetOrdinal("ParentJobID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ParentJobID = reader.GetInt64(ColIndex);
            }

            ColIndex = reader.GetOrdinal("WorkflowID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.WorkflowID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(ColIndex))
            {
                item.JobName = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ClientAddressID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ClientAddressID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ContractID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SiteID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("GroupCount");
            if (!reader.IsDBNull(ColIndex))
            {
                item.GroupCount = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("LockedBy");
            if (!reader.IsDBNull(ColIndex))
            {
                item.LockedBy = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("LockedOn");
            if (!reader.IsDBNull(ColIndex))
            {
                item.LockedOn = reader.GetDateTime(ColIndex);
            }

            // IsLocked is copied as stored. It is not worked out from LockedBy or LockedOn, so the
            // three properties can disagree whenever the row's columns do.
            ColIndex = reader.GetOrdinal("IsLocked");
            if (!reader.IsDBNull(ColIndex))
            {
                item.IsLocked = reader.GetBoolean(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SchemeID = reader.GetInt32(ColIndex);
            }

            // The percentage-complete column here is an integer, while the sizing percentage two
            // steps below uses GetDecimal. A maintainer changing either column type must change
            // the matching getter too.
            ColIndex = reader.GetOrdinal("SamplePrepPcComplete");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SamplePrepPcComplete = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SamplePrepSizingComplete");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SamplePrepSizingComplete = reader.GetBoolean(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SamplePrepSizingPcReport");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SamplePrepSizingPcReport = reader.GetDecimal(ColIndex);
            }

            // SamplePrepSizeSampleNo is read as Int64, so its column must be bigint-typed even
            // though the neighbouring counts are Int32.
            ColIndex = reader.GetOrdinal("SamplePrepSizeSampleNo");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SamplePrepSizeSampleNo = reader.GetInt64(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SamplePrepSizeDate");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SamplePrepSizeDate = reader.GetDateTime(ColIndex);
            }

            // DateFinished and OriginalDateFinished are separate columns, each copied as stored.
            // Neither is derived from the other here.
            ColIndex = reader.GetOrdinal("DateFinished");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DateFinished = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("PrepFinishedDate");
            if (!reader.IsDBNull(ColIndex))
            {
                item.PrepFinishedDate = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ProductionListPriority");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ProductionListPriority = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("WebSubmissionID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.WebSubmissionID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("OriginalDateFinished");
            if (!reader.IsDBNull(ColIndex))
            {
                item.OriginalDateFinished = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("BuyerID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.BuyerID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("AnalysisTonnage");
            if (!reader.IsDBNull(ColIndex))
            {
                item.AnalysisTonnage = Convert.ToDouble(reader.GetValue(ColIndex));
            }

            ColIndex = reader.GetOrdinal("BusinessUnitName");
            if (!reader.IsDBNull(ColIndex))
            {
                item.BusinessUnitName = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("CoalTypeID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.CoalTypeID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("CustomerRef");
            if (!reader.IsDBNull(ColIndex))
            {
                item.CustomerRef = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ExportCoalTypeID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ExportCoalTypeID = reader.GetInt32(ColIndex);
            }

            // The loading start and finish dates are read independently. Nothing here checks that
            // the start comes before the finish.
            ColIndex = reader.GetOrdinal("LoadingStartDate");
            if (!reader.IsDBNull(ColIndex))
            {
                item.LoadingStartDate = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("LoadingFinishDate");
            if (!reader.IsDBNull(ColIndex))
            {
                item.LoadingFinishDate = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("LoadPortID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.LoadPortID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("LotSize");
            if (!reader.IsDBNull(ColIndex))
            {
                item.LotSize = Convert.ToDouble(reader.GetValue(ColIndex));
            }

            ColIndex = reader.GetOrdinal("CompositeMass");
            if (!reader.IsDBNull(ColIndex))
            {
                item.CompositeMass = Convert.ToDouble(reader.GetValue(ColIndex));
            }

            // NumberOfLots is an Int32 count kept apart from LotSize. Their product is never
            // computed or compared with any tonnage here.
            ColIndex = reader.GetOrdinal("NumberOfLots");
            if (!reader.IsDBNull(ColIndex))
            {
                item.NumberOfLots = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("BerthID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.BerthID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("RemnantTon");
            if (!reader.IsDBNull(ColIndex))
            {
                item.RemnantTon = Convert.ToDouble(reader.GetValue(ColIndex));
            }

            ColIndex = reader.GetOrdinal("TaskCode");
            if (!reader.IsDBNull(ColIndex))
            {
                item.TaskCode = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("TurnAroundTime");
            if (!reader.IsDBNull(ColIndex))
            {
                item.TurnAroundTime = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("VesselName");
            if (!reader.IsDBNull(ColIndex))
            {
                item.VesselName = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("VesselTonnage");
            if (!reader.IsDBNull(ColIndex))
            {
                item.VesselTonnage = Convert.ToDouble(reader.GetValue(ColIndex));
            }

            ColIndex = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.WorkTypeID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ZigProductCode");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ZigProductCode = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ZigContractNo");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ZigContractNo = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ClientContact");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ClientContact = reader.GetString(ColIndex);
            }

            // CoreDiameter needs a decimal-typed column, because GetDecimal does not accept float.
            ColIndex = reader.GetOrdinal("CoreDiameter");
            if (!reader.IsDBNull(ColIndex))
            {
                item.CoreDiameter = reader.GetDecimal(ColIndex);
            }

            // GetInt16 needs a smallint column. An int column throws rather than narrowing: the
            // value 7 stored as int fails here even though it would fit in 16 bits.
            ColIndex = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DivisionID = reader.GetInt16(ColIndex);
            }

            ColIndex = reader.GetOrdinal("AssetID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.AssetID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("TerminalID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.TerminalID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("Installation");
            if (!reader.IsDBNull(ColIndex))
            {
                item.Installation = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SulphurLevel");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SulphurLevel = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.GradeID = reader.GetInt32(ColIndex);
            }

            // The invoice and pro forma amounts are each read with GetDecimal, and their currency
            // ids as Int32. Each amount and its currency are copied independently, so either can
            // be set without the other.
            ColIndex = reader.GetOrdinal("InvoiceValue");
            if (!reader.IsDBNull(ColIndex))
            {
                item.InvoiceValue = reader.GetDecimal(ColIndex);
            }

            ColIndex = reader.GetOrdinal("InvoiceCurrencyID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.InvoiceCurrencyID = reader.GetInt32(ColIndex);
            }

            // The upper-case name is resolved like every other name here, so it relies on the same
            // exact-then-case-insensitive matching as the ClientOrderNO step when the result set
            // spells it differently.
            ColIndex = reader.GetOrdinal("PROFORMACURRENCYID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.PROFORMACURRENCYID = reader.GetInt32(ColIndex);
            }

            ColIndex = reader.GetOrdinal("PROFORMAVALUE");
            if (!reader.IsDBNull(ColIndex))
            {
                item.PROFORMAVALUE = reader.GetDecimal(ColIndex);
            }

            // TargetDate and the approval name and time that follow are separate columns. A target
            // date can therefore be copied while its approval fields stay unset.
            ColIndex = reader.GetOrdinal("TargetDate");
            if (!reader.IsDBNull(ColIndex))
            {
                item.TargetDate = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("TargetDateApprovedBy");
            if (!reader.IsDBNull(ColIndex))
            {
                item.TargetDateApprovedBy = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("TargetDateApprovedOn");
            if (!reader.IsDBNull(ColIndex))
            {
                item.TargetDateApprovedOn = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ExpectedDate");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ExpectedDate = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("IsJobHoldingArea");
            if (!reader.IsDBNull(ColIndex))
            {
                item.IsJobHoldingArea = reader.GetBoolean(ColIndex);
            }

            // SourceSystemID is read with GetInt64, so its column must be bigint-typed like JobID.
            ColIndex = reader.GetOrdinal("SourceSystemID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SourceSystemID = reader.GetInt64(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SourceSystemJobName");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SourceSystemJobName = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("SourceSystemLastIntegratedOn");
            if (!reader.IsDBNull(ColIndex))
            {
                item.SourceSystemLastIntegratedOn = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("RequestDate");
            if (!reader.IsDBNull(ColIndex))
            {
                item.RequestDate = reader.GetDateTime(ColIndex);
            }

            // The three free-text "Other" columns are copied alongside the integer TerminalID,
            // ProductID and GradeID. Both the id and the text can be set on the same entity.
            ColIndex = reader.GetOrdinal("TerminalOther");
            if (!reader.IsDBNull(ColIndex))
            {
                item.TerminalOther = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ProductOther");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ProductOther = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("GradeOther");
            if (!reader.IsDBNull(ColIndex))
            {
                item.GradeOther = reader.GetString(ColIndex);
            }

            // This reads the same column as the earlier RequestDate step, so it assigns the value
            // already set there. A null leaves the property as it already stands.
            ColIndex = reader.GetOrdinal("RequestDate");
            if (!reader.IsDBNull(ColIndex))
            {
                item.RequestDate = reader.GetDateTime(ColIndex);
            }

            ColIndex = reader.GetOrdinal("ReasonForNotice");
            if (!reader.IsDBNull(ColIndex))
            {
                item.ReasonForNotice = reader.GetString(ColIndex);
            }

            // DensityTempurature pairs a decimal value with an Int32 unit id, the same shape as
            // the other temperature readings.
            ColIndex = reader.GetOrdinal("DensityTempurature");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DensityTempurature = reader.GetDecimal(ColIndex);
            }

            ColIndex = reader.GetOrdinal("DensityTempuratureUnitID");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DensityTempuratureUnitID = reader.GetInt32(ColIndex);
            }

            // The pumping times are copied as text exactly as stored. They are not parsed into
            // times or merged with the StartPumping and EndPumping dates.
            ColIndex = reader.GetOrdinal("StartPumpingTime");
            if (!reader.IsDBNull(ColIndex))
            {
                item.StartPumpingTime = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("EndPumpingTime");
            if (!reader.IsDBNull(ColIndex))
            {
                item.EndPumpingTime = reader.GetString(ColIndex);
            }

            ColIndex = reader.GetOrdinal("DensityType");
            if (!reader.IsDBNull(ColIndex))
            {
                item.DensityType = reader.GetString(ColIndex);
            }




            // The entity is returned even when every optional column was null. Nothing records
            // which properties were actually set, so a caller cannot tell a null column from one
            // whose value equals the constructed default.
            return item;
        }
    }
}
