/*
 * Turns the row an IDataReader is currently positioned on into a new Job, copying each named
 * column into the property of the same or nearly the same name. Construct is the only member and
 * the class holds no state, so one instance can serve any number of rows. The caller advances the
 * reader and calls Construct once per row. Each column is looked up by name, tested for DBNull and
 * then read with a getter matched to its type, so a null column leaves that property as the new
 * Job's own initialisation set it. The result set must contain every column named here, in any
 * order.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data.Sql;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements IDomainObjectFactory for Job. It is sealed, internal and has no fields, so
    /// nothing carries over between calls and no subclass can change how a row maps. Every column
    /// name below has to stay in step with the result set that feeds the reader.
    /// </summary>
    internal sealed class GetJobSearchFactory : IDomainObjectFactory<Job>
    {

        /// <summary>
        /// Constructs the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        public Job Construct(IDataReader reader)
        {

            // A fresh Job is created on each call, so no value can leak from one row to the next.
            // Any property whose column is DBNull keeps whatever the Job constructor or its
            // initialisers give it, never a value from an earlier row.
            Job domainObject = new Job();

            // One ordinal variable is reused for every column. Each value is read straight after
            // its own GetOrdinal, so the reuse is harmless only while that pairing stays intact
            // when columns are added or moved.
            int ord;


            // set properties from database row

            ord = reader.GetOrdinal("RCount");
            // GetOrdinal throws IndexOutOfRangeException when a column is absent, so dropping any
            // of these columns from the query breaks every call rather than leaving a property
            // unset. The IsDBNull test comes first because the typed getters throw on a null value
            // instead of returning a default.
            if (!reader.IsDBNull(ord))
            {
                // GetInt32 expects an int column and does not narrow or widen other numeric types,
                // so a bigint or decimal column here fails the cast.
                domainObject.RCount = reader.GetInt32(ord);
            }

            ord = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ClientID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("ClientOrderNO");
            if (!reader.IsDBNull(ord))
            {
                // String columns are copied as they are: an empty string stays empty, and only
                // DBNull leaves the property untouched.
                domainObject.ClientOrderNO = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("ConsignmentNote");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ConsignmentNote = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("CourierID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.CourierID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ord))
            {
                domainObject.CreatedBy = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ord))
            {
                // GetDateTime needs a date/time column, and no time-zone conversion is applied
                // here.
                domainObject.CreatedOn = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("DateReceived");
            if (!reader.IsDBNull(ord))
            {
                domainObject.DateReceived = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("DepartmentsID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.DepartmentsID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("EstimatedDaysToFinish");
            if (!reader.IsDBNull(ord))
            {
                domainObject.EstimatedDaysToFinish = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("Fibrous");
            if (!reader.IsDBNull(ord))
            {
                // GetBoolean expects a bit column, so an integer 0/1 column in its place would
                // throw rather than convert.
                domainObject.Fibrous = reader.GetBoolean(ord);
            }
            ord = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ord))
            {
                // Flags is copied as a plain int without decoding any bits.
                domainObject.Flags = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("JobDescription");
            if (!reader.IsDBNull(ord))
            {
                domainObject.JobDescription = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ord))
            {
                // JobID is read with GetInt64, so its column must be bigint. The same holds for
                // ParentJobID, SamplePrepSizeSampleNo and SourceSystemID further down, while most
                // other IDs here are 32-bit.
                domainObject.JobID = reader.GetInt64(ord);
            }
            ord = reader.GetOrdinal("JobPrefix");
            if (!reader.IsDBNull(ord))
            {
                domainObject.JobPrefix = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("JobSuffix");
            if (!reader.IsDBNull(ord))
            {
                domainObject.JobSuffix = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("JobTypeID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.JobTypeID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ord))
            {
                domainObject.LastUpdatedBy = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ord))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.LocationID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("Project");
            if (!reader.IsDBNull(ord))
            {
                domainObject.Project = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("SamplePrepTypeID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.SamplePrepTypeID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("SampleTypeID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.SampleTypeID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.StatusID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("TargetDaysToFinish");
            if (!reader.IsDBNull(ord))
            {
                domainObject.TargetDaysToFinish = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("YardLocationID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.YardLocationID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("ExtraBlankAt");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ExtraBlankAt = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("BlankAtZero");
            if (!reader.IsDBNull(ord))
            {
                domainObject.BlankAtZero = reader.GetBoolean(ord);
            }
            ord = reader.GetOrdinal("IsBlankFixed");
            if (!reader.IsDBNull(ord))
            {
                domainObject.IsBlankFixed = reader.GetBoolean(ord);
            }
            ord = reader.GetOrdinal("CycleSize");
            if (!reader.IsDBNull(ord))
            {
                domainObject.CycleSize = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("FixedStandardAt");
            if (!reader.IsDBNull(ord))
            {
                domainObject.FixedStandardAt = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("RandomStandardPerCycle");
            if (!reader.IsDBNull(ord))
            {
                domainObject.RandomStandardPerCycle = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("FixedDuplicateAt");
            if (!reader.IsDBNull(ord))
            {
                domainObject.FixedDuplicateAt = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("RandomDuplicatePerCycle");
            if (!reader.IsDBNull(ord))
            {
                domainObject.RandomDuplicatePerCycle = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("RandomSplitPerCycle");
            if (!reader.IsDBNull(ord))
            {
                domainObject.RandomSplitPerCycle = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("IncrementBetween");
            if (!reader.IsDBNull(ord))
            {
                domainObject.IncrementBetween = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("NumberInRanges");
            if (!reader.IsDBNull(ord))
            {
                domainObject.NumberInRanges = reader.GetBoolean(ord);
            }
            ord = reader.GetOrdinal("PriorityStatusID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.PriorityStatusID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("SampleStatusID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.SampleStatusID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("PrebookSummaryOrder");
            if (!reader.IsDBNull(ord))
            {
                domainObject.PrebookSummaryOrder = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("ParentJobID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ParentJobID = reader.GetInt64(ord);
            }
            ord = reader.GetOrdinal("WorkflowID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.WorkflowID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(ord))
            {
                domainObject.JobName = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("ClientAddressID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ClientAddressID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ContractID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.SiteID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("GroupCount");
            if (!reader.IsDBNull(ord))
            {
                domainObject.GroupCount = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("LockedBy");
            if (!reader.IsDBNull(ord))
            {
                domainObject.LockedBy = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("LockedOn");
            if (!reader.IsDBNull(ord))
            {
                // LockedBy, LockedOn and IsLocked are copied independently. Nothing here checks
                // that they agree, so a row with IsLocked false but a LockedBy value yields a Job
                // with both set.
                domainObject.LockedOn = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("IsLocked");
            if (!reader.IsDBNull(ord))
            {
                domainObject.IsLocked = reader.GetBoolean(ord);
            }
            ord = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.SchemeID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("SamplePrepPCComplete");
            if (!reader.IsDBNull(ord))
            {
                // Column and property names differ in case here (SamplePrepPCComplete versus
                // SamplePrepPcComplete), so this mapping is not a plain name copy. Keep both
                // spellings in mind when renaming either side.
                domainObject.SamplePrepPcComplete = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("SamplePrepSizingComplete");
            if (!reader.IsDBNull(ord))
            {
                domainObject.SamplePrepSizingComplete = reader.GetBoolean(ord);
            }
            ord = reader.GetOrdinal("SamplePrepSizingPcReport");
            if (!reader.IsDBNull(ord))
            {
                // Decimal columns go through GetDecimal and keep exact decimal precision, unlike
                // the columns converted to double below.
                domainObject.SamplePrepSizingPcReport = reader.GetDecimal(ord);
            }
            ord = reader.GetOrdinal("SamplePrepSizeSampleNo");
            if (!reader.IsDBNull(ord))
            {
                domainObject.SamplePrepSizeSampleNo = reader.GetInt64(ord);
            }
            ord = reader.GetOrdinal("SamplePrepSizeDate");
            if (!reader.IsDBNull(ord))
            {
                domainObject.SamplePrepSizeDate = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("DateFinished");
            if (!reader.IsDBNull(ord))
            {
                domainObject.DateFinished = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("PrepFinishedDate");
            if (!reader.IsDBNull(ord))
            {
                domainObject.PrepFinishedDate = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("ProductionListPriority");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ProductionListPriority = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("WebSubmissionID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.WebSubmissionID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("OriginalDateFinished");
            if (!reader.IsDBNull(ord))
            {
                domainObject.OriginalDateFinished = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("BuyerID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.BuyerID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("AnalysisTonnage");
            if (!reader.IsDBNull(ord))
            {
                domainObject.AnalysisTonnage = Convert.ToDouble(reader.GetValue(ord));
            }
            ord = reader.GetOrdinal("BusinessUnitName");
            if (!reader.IsDBNull(ord))
            {
                domainObject.BusinessUnitName = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("CoalTypeID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.CoalTypeID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("CustomerRef");
            if (!reader.IsDBNull(ord))
            {
                domainObject.CustomerRef = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("ExportCoalTypeID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ExportCoalTypeID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("LoadingStartDate");
            if (!reader.IsDBNull(ord))
            {
                domainObject.LoadingStartDate = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("LoadingFinishDate");
            if (!reader.IsDBNull(ord))
            {
                domainObject.LoadingFinishDate = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("LoadPortID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.LoadPortID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("LotSize");
            if (!reader.IsDBNull(ord))
            {
                domainObject.LotSize = Convert.ToDouble(reader.GetValue(ord));
            }
            ord = reader.GetOrdinal("CompositeMass");
            if (!reader.IsDBNull(ord))
            {
                domainObject.CompositeMass = Convert.ToDouble(reader.GetValue(ord));
            }
            ord = reader.GetOrdinal("NumberOfLots");
            if (!reader.IsDBNull(ord))
            {
                domainObject.NumberOfLots = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("BerthID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.BerthID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("RemnantTon");
            if (!reader.IsDBNull(ord))
            {
                domainObject.RemnantTon = Convert.ToDouble(reader.GetValue(ord));
            }
            ord = reader.GetOrdinal("TaskCode");
            if (!reader.IsDBNull(ord))
            {
                domainObject.TaskCode = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("TurnAroundTime");
            if (!reader.IsDBNull(ord))
            {
                domainObject.TurnAroundTime = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("VesselName");
            if (!reader.IsDBNull(ord))
            {
                domainObject.VesselName = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("VesselTonnage");
            if (!reader.IsDBNull(ord))
            {
                domainObject.VesselTonnage = Convert.ToDouble(reader.GetValue(ord));
            }
            ord = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.WorkTypeID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("ZigProductCode");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ZigProductCode = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("ZigContractNo");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ZigContractNo = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("ClientContact");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ClientContact = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("CoreDiameter");
            if (!reader.IsDBNull(ord))
            {
                domainObject.CoreDiameter = reader.GetDecimal(ord);
            }
            ord = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ord))
            {
                // DivisionID is read with GetInt16, so its column must be smallint. This matches
                // the short DivisionID criterion on GetJobSearchIdentity.
                domainObject.DivisionID = reader.GetInt16(ord);
            }
            ord = reader.GetOrdinal("ProductID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ProductID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.GradeID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("InvoiceValue");
            if (!reader.IsDBNull(ord))
            {
                domainObject.InvoiceValue = reader.GetDecimal(ord);
            }
            ord = reader.GetOrdinal("InvoiceCurrencyID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.InvoiceCurrencyID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("PROFORMACURRENCYID");
            if (!reader.IsDBNull(ord))
            {
                // PROFORMACURRENCYID and PROFORMAVALUE keep their upper-case spelling in both the
                // column and the property name, unlike the rest of the mapping.
                domainObject.PROFORMACURRENCYID = reader.GetInt32(ord);
            }
            ord = reader.GetOrdinal("PROFORMAVALUE");
            if (!reader.IsDBNull(ord))
            {
                domainObject.PROFORMAVALUE = reader.GetDecimal(ord);
            }
            ord = reader.GetOrdinal("TargetDate");
            if (!reader.IsDBNull(ord))
            {
                domainObject.TargetDate = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("TargetDateApprovedBy");
            if (!reader.IsDBNull(ord))
            {
                domainObject.TargetDateApprovedBy = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("TargetDateApprovedOn");
            if (!reader.IsDBNull(ord))
            {
                domainObject.TargetDateApprovedOn = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("ExpectedDate");
            if (!reader.IsDBNull(ord))
            {
                domainObject.ExpectedDate = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("IsJobHoldingArea");
            if (!reader.IsDBNull(ord))
            {
                // IsJobHoldingArea is another bit column read with GetBoolean.
                domainObject.IsJobHoldingArea = reader.GetBoolean(ord);
            }
            ord = reader.GetOrdinal("SourceSystemID");
            if (!reader.IsDBNull(ord))
            {
                domainObject.SourceSystemID = reader.GetInt64(ord);
            }
            ord = reader.GetOrdinal("SourceSystemJobName");
            if (!reader.IsDBNull(ord))
            {
                domainObject.SourceSystemJobName = reader.GetString(ord);
            }
            ord = reader.GetOrdinal("SourceSystemLastIntegratedOn");
            if (!reader.IsDBNull(ord))
            {
                domainObject.SourceSystemLastIntegratedOn = reader.GetDateTime(ord);
            }
            ord = reader.GetOrdinal("JobTemplate");
            if (!reader.IsDBNull(ord))
            {
                // JobTemplate is the last column read. New columns can be added here or anywhere
                // above, because the order of this method does not need to match the column order
                // of the result set.
                domainObject.JobTemplate = reader.GetString(ord);
            }

            // The returned Job reflects this row only. Construct neither advances nor closes the
            // reader, so row iteration and disposal stay with the caller.
            return domainObject;
        }
    }
}
