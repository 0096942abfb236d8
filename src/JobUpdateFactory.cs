/*
 * Builds the command that updates one Job through the "UpdateJob" stored procedure, and separately
 * translates parameter names into Job property names. ConstructUpdateCommand reads the Job's
 * properties in a fixed sequence and adds one input parameter per property to a command obtained
 * from the Enterprise Library Database object. It returns that command and leaves execution to the
 * caller. Most properties are tested for null first, and a null one becomes a parameter added
 * without a value; the rest are passed straight through. MapDbParameterToBusinessEntityProperty is
 * a standalone lookup that shares no state with the command builder.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so an instance carries nothing from one call to the next. It implements
    /// IUpdateFactory&lt;Job&gt; through ConstructUpdateCommand and IDbToBusinessEntityNameMapper
    /// through MapDbParameterToBusinessEntityProperty, and neither method calls the other. With no
    /// access modifier the class is internal to its assembly.
    /// </summary>
    class JobUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Job>
    {
        #region IUpdateFactory implementation.

        /// <summary>
        /// Asks db for a stored-procedure command, then adds one input parameter per Job property
        /// and returns the command without executing it. A null job is not handled: job.ClientID is
        /// read right after the command is created and would throw NullReferenceException. Each
        /// branch adds exactly one parameter, so every parameter is present whatever the property
        /// values, and the number of parameters on the command is the same for every job. Each
        /// AddInParameter call gives a name, a DbType and, when there is one, a value.
        /// </summary>
        public DbCommand ConstructUpdateCommand(Database db, Job job)
        {
            // The parameter names below are literal strings tied to UpdateJob, so renaming one
            // here or in the procedure means changing the other to match.
            DbCommand _dbCommand = db.GetStoredProcCommand("UpdateJob");
            // ClientID goes in with no null test, so the value is whatever the property holds;
            // jobID, jobTypeID, locationID and samplePrepTypeID below are handled the same way.
            db.AddInParameter(_dbCommand, "clientID", DbType.Int32, job.ClientID);
            // Most properties follow this shape: a null property is added through the overload
            // that takes no value, and any other through the one that takes it. For example,
            // ClientOrderNO null adds clientOrderNO with no value given, while ClientOrderNO "A17"
            // adds clientOrderNO set to "A17". In both cases the parameter exists on the command.
            if (job.ClientOrderNO == null)
            {
                // This overload supplies only the name and DbType. The parameter is still added,
                // so the command always carries the same set of names.
                db.AddInParameter(_dbCommand, "clientOrderNO", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "clientOrderNO", DbType.String, job.ClientOrderNO);
            }
            // An empty ConsignmentNote is not null, so it takes the value branch and is sent as an
            // empty string; only null uses the no-value overload.
            if (job.ConsignmentNote == null)
            {
                db.AddInParameter(_dbCommand, "consignmentNote", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "consignmentNote", DbType.String, job.ConsignmentNote);
            }
            if (job.CourierID == null)
            {
                db.AddInParameter(_dbCommand, "courierID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "courierID", DbType.Int32, job.CourierID);
            }
            // CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn are copied from the Job as
            // they stand. Nothing here stamps the current user or time, so any stamping has to
            // happen on the Job before this call.
            if (job.CreatedBy == null)
            {
                db.AddInParameter(_dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "createdBy", DbType.String, job.CreatedBy);
            }
            if (job.CreatedOn == null)
            {
                db.AddInParameter(_dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(_dbCommand, "createdOn", DbType.DateTime, job.CreatedOn);
            }
            if (job.DateReceived == null)
            {
                db.AddInParameter(_dbCommand, "dateReceived", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(_dbCommand, "dateReceived", DbType.DateTime, job.DateReceived);
            }
            // The parameter is departmentsID, with an s, and the mapper returns DepartmentsID for
            // it.
            if (job.DepartmentsID == null)
            {
                db.AddInParameter(_dbCommand, "departmentsID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "departmentsID", DbType.Int32, job.DepartmentsID);
            }
            // EstimatedDaysToFinish and TargetDaysToFinish are independent Int32 values; no check
            // ties one to the other or to DateReceived.
            if (job.EstimatedDaysToFinish == null)
            {
                db.AddInParameter(_dbCommand, "estimatedDaysToFinish", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "estimatedDaysToFinish", DbType.Int32, job.EstimatedDaysToFinish);
            }
            // A null Fibrous gives a parameter with no value, which is distinct from sending
            // false.
            if (job.Fibrous == null)
            {
                db.AddInParameter(_dbCommand, "fibrous", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(_dbCommand, "fibrous", DbType.Boolean, job.Fibrous);
            }
            // Flags is sent as one Int32, and its bits are neither read nor altered here.
            if (job.Flags == null)
            {
                db.AddInParameter(_dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "flags", DbType.Int32, job.Flags);
            }
            if (job.JobDescription == null)
            {
                db.AddInParameter(_dbCommand, "jobDescription", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "jobDescription", DbType.String, job.JobDescription);
            }
            // jobID has no null test. Among the ID parameters, jobID and parentJobID are Int64 and
            // divisionID is Int16, while all the others are Int32.
            db.AddInParameter(_dbCommand, "jobID", DbType.Int64, job.JobID);
            // JobPrefix and JobSuffix are sent as two separate strings; this method does not join
            // them with each other or with any number.
            if (job.JobPrefix == null)
            {
                db.AddInParameter(_dbCommand, "jobPrefix", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "jobPrefix", DbType.String, job.JobPrefix);
            }
            if (job.JobSuffix == null)
            {
                db.AddInParameter(_dbCommand, "jobSuffix", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "jobSuffix", DbType.String, job.JobSuffix);
            }
            // jobTypeID is added unconditionally like clientID; the null-tested shape resumes with
            // lastUpdatedBy.
            db.AddInParameter(_dbCommand, "jobTypeID", DbType.Int32, job.JobTypeID);
            if (job.LastUpdatedBy == null)
            {
                db.AddInParameter(_dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "lastUpdatedBy", DbType.String, job.LastUpdatedBy);
            }
            if (job.LastUpdatedOn == null)
            {
                db.AddInParameter(_dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(_dbCommand, "lastUpdatedOn", DbType.DateTime, job.LastUpdatedOn);
            }
            db.AddInParameter(_dbCommand, "locationID", DbType.Int32, job.LocationID);
            if (job.Project == null)
            {
                db.AddInParameter(_dbCommand, "project", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "project", DbType.String, job.Project);
            }
            // samplePrepTypeID is unconditional, while sampleTypeID directly after it is
            // null-tested.
            db.AddInParameter(_dbCommand, "samplePrepTypeID", DbType.Int32, job.SamplePrepTypeID);
            // SampleTypeID, StatusID and the other lookup IDs are sent as plain Int32 values;
            // nothing here checks that they refer to existing rows.
            if (job.SampleTypeID == null)
            {
                db.AddInParameter(_dbCommand, "sampleTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "sampleTypeID", DbType.Int32, job.SampleTypeID);
            }
            // StatusID goes in as given, so any change of status has to be made on the Job before
            // this call.
            if (job.StatusID == null)
            {
                db.AddInParameter(_dbCommand, "statusID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "statusID", DbType.Int32, job.StatusID);
            }
            if (job.TargetDaysToFinish == null)
            {
                db.AddInParameter(_dbCommand, "targetDaysToFinish", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "targetDaysToFinish", DbType.Int32, job.TargetDaysToFinish);
            }
            if (job.YardLocationID == null)
            {
                db.AddInParameter(_dbCommand, "yardLocationID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "yardLocationID", DbType.Int32, job.YardLocationID);
            }
            // From ExtraBlankAt to IncrementBetween the values are Int32, apart from
            // NumberInRanges, which is Boolean. The method does not check them against one
            // another, for example CycleSize against the per-cycle counts.
            if (job.ExtraBlankAt == null)
            {
                db.AddInParameter(_dbCommand, "extraBlankAt", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "extraBlankAt", DbType.Int32, job.ExtraBlankAt);
            }
            if (job.CycleSize == null)
            {
                db.AddInParameter(_dbCommand, "cycleSize", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "cycleSize", DbType.Int32, job.CycleSize);
            }
            if (job.FixedStandardAt == null)
            {
                db.AddInParameter(_dbCommand, "fixedStandardAt", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "fixedStandardAt", DbType.Int32, job.FixedStandardAt);
            }
            if (job.RandomStandardPerCycle == null)
            {
                db.AddInParameter(_dbCommand, "randomStandardPerCycle", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "randomStandardPerCycle", DbType.Int32, job.RandomStandardPerCycle);
            }
            if (job.FixedDuplicateAt == null)
            {
                db.AddInParameter(_dbCommand, "fixedDuplicateAt", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "fixedDuplicateAt", DbType.Int32, job.FixedDuplicateAt);
            }
            if (job.RandomDuplicatePerCycle == null)
            {
                db.AddInParameter(_dbCommand, "randomDuplicatePerCycle", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "randomDuplicatePerCycle", DbType.Int32, job.RandomDuplicatePerCycle);
            }
            if (job.RandomSplitPerCycle == null)
            {
                db.AddInParameter(_dbCommand, "randomSplitPerCycle", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "randomSplitPerCycle", DbType.Int32, job.RandomSplitPerCycle);
            }
            if (job.NumberInRanges == null)
            {
                db.AddInParameter(_dbCommand, "numberInRanges", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(_dbCommand, "numberInRanges", DbType.Boolean, job.NumberInRanges);
            }
            if (job.IncrementBetween == null)
            {
                db.AddInParameter(_dbCommand, "incrementBetween", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "incrementBetween", DbType.Int32, job.IncrementBetween);
            }
            // PriorityStatusID and SampleStatusID are status fields separate from StatusID above,
            // each with its own null test.
            if (job.PriorityStatusID == null)
            {
                db.AddInParameter(_dbCommand, "priorityStatusID ", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "priorityStatusID ", DbType.Int32, job.PriorityStatusID);
            }
            if (job.SampleStatusID == null)
            {
                db.AddInParameter(_dbCommand, "sampleStatusID  ", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "sampleStatusID", DbType.Int32, job.SampleStatusID);
            }
            if (job.PrebookSummaryOrder == null)
            {
                db.AddInParameter(_dbCommand, "prebookSummaryOrder", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "prebookSummaryOrder", DbType.Int32, job.PrebookSummaryOrder);
            }
            // ParentJobID uses Int64, the same width as jobID.
            if (job.ParentJobID == null)
            {
                db.AddInParameter(_dbCommand, "parentJobID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(_dbCommand, "parentJobID", DbType.Int64, job.ParentJobID);
            }
            if (job.WorkflowID == null)
            {
                db.AddInParameter(_dbCommand, "workflowID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "workflowID", DbType.Int32, job.WorkflowID);
            }
            // JobName is sent as its own string and is not built from JobPrefix or JobSuffix here.
            if (job.JobName == null)
            {
                db.AddInParameter(_dbCommand, "jobName", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "jobName", DbType.String, job.JobName);
            }
            if (job.SiteID == null)
            {
                db.AddInParameter(_dbCommand, "siteID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "siteID", DbType.Int32, job.SiteID);
            }
            // ClientAddressID, ContractID, GroupCount and SchemeID are added with capitalised
            // names, unlike most parameters here. The mapper accepts both the capitalised and the
            // lower-case spelling of these four.
            if (job.ClientAddressID == null)
            {
                db.AddInParameter(_dbCommand, "ClientAddressID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "ClientAddressID", DbType.Int32, job.ClientAddressID);
            }
            if (job.ContractID == null)
            {
                db.AddInParameter(_dbCommand, "ContractID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "ContractID", DbType.Int32, job.ContractID);
            }
            if (job.GroupCount == null)
            {
                db.AddInParameter(_dbCommand, "GroupCount", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "GroupCount", DbType.Int32, job.GroupCount);
            }
            // IsLocked, LockedBy and LockedOn are written like any other field; this method
            // neither takes nor checks a lock.
            if (job.IsLocked == null)
            {
                db.AddInParameter(_dbCommand, "isLocked", DbType.Boolean);
            }
            else
            {
                db.AddInParameter(_dbCommand, "isLocked", DbType.Boolean, job.IsLocked);
            }
            if (job.LockedBy == null)
            {
                db.AddInParameter(_dbCommand, "lockedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "lockedBy", DbType.String, job.LockedBy);
            }
            if (job.LockedOn == null)
            {
                db.AddInParameter(_dbCommand, "lockedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(_dbCommand, "lockedOn", DbType.DateTime, job.LockedOn);
            }
            if (job.SchemeID == null)
            {
                db.AddInParameter(_dbCommand, "SchemeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "SchemeID", DbType.Int32, job.SchemeID);
            }
            // samplePrepPcComplete is Int32, while samplePrepSizingPcReport below is Decimal.
            if (job.SamplePrepPcComplete == null)
            {
                db.AddInParameter(_dbCommand, "samplePrepPcComplete", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "samplePrepPcComplete", DbType.Int32, job.SamplePrepPcComplete);
            }
                // SamplePrepSizingComplete is added with no null test, unlike the samplePrep
                // parameters on either side of it, so its value is passed as it stands.
                db.AddInParameter(_dbCommand, "samplePrepSizingComplete", DbType.Boolean
                    , job.SamplePrepSizingComplete);
            if (job.SamplePrepSizingPcReport == null)
            {
                db.AddInParameter(_dbCommand, "samplePrepSizingPcReport", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(_dbCommand, "samplePrepSizingPcReport", DbType.Decimal
                    , job.SamplePrepSizingPcReport);
            }
            // samplePrepSizeSampleNo is Int64, not Int32.
            if (job.SamplePrepSizeSampleNo == null)
            {
                db.AddInParameter(_dbCommand, "samplePrepSizeSampleNo", DbType.Int64);
            }
            else
            {
                db.AddInParameter(_dbCommand, "samplePrepSizeSampleNo", DbType.Int64
                    , job.SamplePrepSizeSampleNo);
            }
            if (job.SamplePrepSizeDate == null)
            {
                db.AddInParameter(_dbCommand, "samplePrepSizeDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(_dbCommand, "samplePrepSizeDate", DbType.DateTime, job.SamplePrepSizeDate);
            }
            // DateFinished, OriginalDateFinished and PrepFinishedDate are three separate
            // parameters, each copied from its own property; none is derived from another here.
            if (job.DateFinished == null)
            {
                db.AddInParameter(_dbCommand, "dateFinished", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(_dbCommand, "dateFinished", DbType.DateTime, job.DateFinished);
            }
            if (job.OriginalDateFinished == null)
            {
                db.AddInParameter(_dbCommand, "originalDateFinished", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(_dbCommand, "originalDateFinished", DbType.DateTime, job.OriginalDateFinished);
            }
            if (job.PrepFinishedDate == null)
            {
                db.AddInParameter(_dbCommand, "prepFinishedDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(_dbCommand, "prepFinishedDate", DbType.DateTime, job.PrepFinishedDate);
            }
            if (job.ProductionListPriority == null)
            {
                db.AddInParameter(_dbCommand, "productionListPriority", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "productionListPriority", DbType.Int32, job.ProductionListPriority);
            }
            if (job.WebSubmissionID == null)
            {
                db.AddInParameter(_dbCommand, "webSubmissionID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "webSubmissionID", DbType.Int32, job.WebSubmissionID);
            }
                // BlankAtZero and IsBlankFixed use the same null test as the Boolean fields above,
                // so null and false reach the command differently.
                if (job.BlankAtZero == null)
                {
                    db.AddInParameter(_dbCommand, "blankAtZero", DbType.Boolean);
                }
                else
                {
                    db.AddInParameter(_dbCommand, "blankAtZero", DbType.Boolean, job.BlankAtZero);
                }
                if (job.IsBlankFixed == null)
                {
                    db.AddInParameter(_dbCommand, "isBlankFixed", DbType.Boolean);
                }
                else
                {
                    db.AddInParameter(_dbCommand, "isBlankFixed", DbType.Boolean, job.IsBlankFixed);
                }
                if (job.BuyerID == null)
            {
                db.AddInParameter(_dbCommand, "buyerID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "buyerID", DbType.Int32, job.BuyerID);
            }
            // Tonnage, lot size and composite mass values travel as DbType.Double, while
            // CoreDiameter and the invoice and pro-forma values further down use Decimal.
            if (job.AnalysisTonnage == null)
            {
                db.AddInParameter(_dbCommand, "analysisTonnage", DbType.Double);
            }
            else
            {
                db.AddInParameter(_dbCommand, "analysisTonnage", DbType.Double, job.AnalysisTonnage);
            }
            // BusinessUnitName, CustomerRef, TaskCode, VesselName and the Zig codes are strings,
            // and each one is null-tested on its own.
            if (job.BusinessUnitName == null)
            {
                db.AddInParameter(_dbCommand, "businessUnitName", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "businessUnitName", DbType.String, job.BusinessUnitName);
            }
            if (job.CoalTypeID == null)
            {
                db.AddInParameter(_dbCommand, "coalTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "coalTypeID", DbType.Int32, job.CoalTypeID);
            }
            if (job.CustomerRef == null)
            {
                db.AddInParameter(_dbCommand, "customerRef", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "customerRef", DbType.String, job.CustomerRef);
            }
            if (job.ExportCoalTypeID == null)
            {
                db.AddInParameter(_dbCommand, "exportCoalTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "exportCoalTypeID", DbType.Int32, job.ExportCoalTypeID);
            }
            // LoadingStartDate and LoadingFinishDate are sent independently; no check makes the
            // finish come after the start.
            if (job.LoadingStartDate == null)
            {
                db.AddInParameter(_dbCommand, "loadingStartDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(_dbCommand, "loadingStartDate", DbType.DateTime, job.LoadingStartDate);
            }
            if (job.LoadingFinishDate == null)
            {
                db.AddInParameter(_dbCommand, "loadingFinishDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(_dbCommand, "loadingFinishDate", DbType.DateTime, job.LoadingFinishDate);
            }
            // LoadPortID and BerthID are Int32 IDs like the rest and are null-tested individually.
            if (job.LoadPortID == null)
            {
                db.AddInParameter(_dbCommand, "loadPortID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "loadPortID", DbType.Int32, job.LoadPortID);
            }
            if (job.LotSize == null)
            {
                db.AddInParameter(_dbCommand, "lotSize", DbType.Double);
            }
            else
            {
                db.AddInParameter(_dbCommand, "lotSize", DbType.Double, job.LotSize);
            }
            if (job.CompositeMass == null)
            {
                db.AddInParameter(_dbCommand, "compositeMass", DbType.Double);
            }
            else
            {
                db.AddInParameter(_dbCommand, "compositeMass", DbType.Double, job.CompositeMass);
            }
            // NumberOfLots is an Int32 count alongside the Double LotSize; the two are not
            // multiplied or compared here.
            if (job.NumberOfLots == null)
            {
                db.AddInParameter(_dbCommand, "numberOfLots", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "numberOfLots", DbType.Int32, job.NumberOfLots);
            }
            if (job.BerthID == null)
            {
                db.AddInParameter(_dbCommand, "berthID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "berthID", DbType.Int32, job.BerthID);
            }
            if (job.RemnantTon == null)
            {
                db.AddInParameter(_dbCommand, "remnantTon", DbType.Double);
            }
            else
            {
                db.AddInParameter(_dbCommand, "remnantTon", DbType.Double, job.RemnantTon);
            }
            if (job.TaskCode == null)
            {
                db.AddInParameter(_dbCommand, "taskCode", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "taskCode", DbType.String, job.TaskCode);
            }
            if (job.TurnAroundTime == null)
            {
                db.AddInParameter(_dbCommand, "turnAroundTime", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "turnAroundTime", DbType.Int32, job.TurnAroundTime);
            }
            // VesselName and VesselTonnage are separate parameters, a string and a Double.
            if (job.VesselName == null)
            {
                db.AddInParameter(_dbCommand, "vesselName", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "vesselName", DbType.String, job.VesselName);
            }
            if (job.VesselTonnage == null)
            {
                db.AddInParameter(_dbCommand, "vesselTonnage", DbType.Double);
            }
            else
            {
                db.AddInParameter(_dbCommand, "vesselTonnage", DbType.Double, job.VesselTonnage);
            }
            if (job.WorkTypeID == null)
            {
                db.AddInParameter(_dbCommand, "workTypeID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(_dbCommand, "workTypeID", DbType.Int32, job.WorkTypeID);
            }
            if (job.ZigProductCode == null)
            {
                db.AddInParameter(_dbCommand, "zigProductCode", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "zigProductCode", DbType.String, job.ZigProductCode);
            }
            if (job.ZigContractNo == null)
            {
                db.AddInParameter(_dbCommand, "zigContractNo", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "zigContractNo", DbType.String, job.ZigContractNo);
            }
            if (job.ClientContact == null)
            {
                db.AddInParameter(_dbCommand, "clientContact", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "clientContact", DbType.String, job.ClientContact);
            }
            if (job.CoreDiameter == null)
            {
                db.AddInParameter(_dbCommand, "coreDiameter", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(_dbCommand, "coreDiameter", DbType.Decimal, job.CoreDiameter);
            }
            // divisionID is the only parameter typed DbType.Int16.
            if (job.DivisionID == null)
            {
                db.AddInParameter(_dbCommand, "divisionID", DbType.Int16);
            }
            else
            {
                db.AddInParameter(_dbCommand, "divisionID", DbType.Int16, job.DivisionID);
            }
            // From assetID to gradeOther every value is added directly with no null test,
            // including the strings and dates, so each goes in exactly as the property holds it.
            db.AddInParameter(_dbCommand, "assetID", DbType.Int32, job.AssetID);
            db.AddInParameter(_dbCommand, "terminalID", DbType.Int32, job.TerminalID);

            db.AddInParameter(_dbCommand, "ProductID", DbType.Int32, job.ProductID);
            db.AddInParameter(_dbCommand, "GradeID", DbType.Int32, job.GradeID);
            db.AddInParameter(_dbCommand, "InvoiceValue", DbType.Decimal, job.InvoiceValue);
            db.AddInParameter(_dbCommand, "InvoiceCurrencyID", DbType.Int32, job.InvoiceCurrencyID);            
            db.AddInParameter(_dbCommand, "PROFORMACURRENCYID", DbType.Int32, job.PROFORMACURRENCYID);
            db.AddInParameter(_dbCommand, "PROFORMAVALUE", DbType.Decimal, job.PROFORMAVALUE);
            // TargetDate, its approval name and its approval time are three independent values;
            // setting one does not set the others here.
            db.AddInParameter(_dbCommand, "TargetDate", DbType.DateTime, job.TargetDate);
            db.AddInParameter(_dbCommand, "TargetDateApprovedBy", DbType.String, job.TargetDateApprovedBy);
            db.AddInParameter(_dbCommand, "TargetDateApprovedOn", DbType.DateTime, job.TargetDateApprovedOn);
            db.AddInParameter(_dbCommand, "ExpectedDate", DbType.DateTime, job.ExpectedDate);
            db.AddInParameter(_dbCommand, "IsJobHoldingArea", DbType.Boolean, job.IsJobHoldingArea);
            // SourceSystemID, SourceSystemJobName and SourceSystemLastIntegratedOn are sent
            // together but read from three separate properties.
            db.AddInParameter(_dbCommand, "SourceSystemID", DbType.Int32, job.SourceSystemID);
            db.AddInParameter(_dbCommand, "SourceSystemJobName", DbType.String, job.SourceSystemJobName);
            db.AddInParameter(_dbCommand, "SourceSystemLastIntegratedOn", DbType.DateTime, job.SourceSystemLastIntegratedOn);
            // requestDate is lower-case here, and the mapper turns it into RequestDate.
            db.AddInParameter(_dbCommand, "requestDate", DbType.DateTime, job.RequestDate);

            // terminalOther, productOther and gradeOther are strings added beside the terminalID,
            // ProductID and GradeID integers, each from its own property.
            db.AddInParameter(_dbCommand, "terminalOther", DbType.String, job.TerminalOther);
            db.AddInParameter(_dbCommand, "productOther", DbType.String, job.ProductOther);
            db.AddInParameter(_dbCommand, "gradeOther", DbType.String, job.GradeOther);           
            // jobTemplate is the last parameter added and returns to the null-test shape.
            if (job.JobTemplate == null)
            {
                db.AddInParameter(_dbCommand, "jobTemplate", DbType.String);
            }
            else
            {
                db.AddInParameter(_dbCommand, "jobTemplate", DbType.String, job.JobTemplate);
            }

            // The finished command is handed back unexecuted; running it and disposing of it are
            // left to the caller.
            return _dbCommand;
        }

        #endregion IUpdateFactory implementation.

        #region IDbToBusinessEntityNameMapper implementation

        /// <summary>
        /// Translates a parameter name into a property name by exact match against a fixed list,
        /// with no reflection and no access to any command. An unlisted name throws
        /// ArgumentException rather than returning a fallback. For example, "clientOrderNO" returns
        /// "ClientOrderNO" and "priorityStatusID" returns "PriorityStatusID". Some capitalised
        /// names are listed too and map the other way, so the same word in two casings can give two
        /// different results.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // A switch on a string compares ordinally and case-sensitively, so "ClientID" does not
            // hit the "clientID" case and falls to default.
            switch (dbParameter)
            {
                // Most lower-case names map to the same word with a capital first letter, as
                // clientID maps to ClientID.
                case "clientID":
                    return "ClientID";
                case "clientOrderNO":
                    return "ClientOrderNO";
                case "consignmentNote":
                    return "ConsignmentNote";
                case "courierID":
                    return "CourierID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "dateReceived":
                    return "DateReceived";
                case "departmentsID":
                    return "DepartmentsID";
                case "estimatedDaysToFinish":
                    return "EstimatedDaysToFinish";
                case "fibrous":
                    return "Fibrous";
                case "flags":
                    return "Flags";
                case "jobDescription":
                    return "JobDescription";
                // jobID maps to JobID; the mapper has no special handling for key fields.
                case "jobID":
                    return "JobID";
                case "jobPrefix":
                    return "JobPrefix";
                case "jobSuffix":
                    return "JobSuffix";
                case "jobTypeID":
                    return "JobTypeID";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "project":
                    return "Project";
                case "samplePrepTypeID":
                    return "SamplePrepTypeID";
                case "sampleTypeID":
                    return "SampleTypeID";
                case "statusID":
                    return "StatusID";
                case "targetDaysToFinish":
                    return "TargetDaysToFinish";
                case "yardLocationID":
                    return "YardLocationID";
                case "extraBlankAt":
                    return "ExtraBlankAt";
                // blankAtZero and isBlankFixed map to themselves, so the result keeps a lower-case
                // first letter, unlike the entries around them.
                case "blankAtZero":
                    return "blankAtZero";
                case "isBlankFixed":
                    return "isBlankFixed";
                case "cycleSize":
                    return "CycleSize";
                case "fixedStandardAt":
                    return "FixedStandardAt";
                case "randomStandardPerCycle":
                    return "RandomStandardPerCycle";
                case "fixedDuplicateAt":
                    return "FixedDuplicateAt";
                case "randomDuplicatePerCycle":
                    return "RandomDuplicatePerCycle";
                case "randomSplitPerCycle":
                    return "RandomSplitPerCycle";
                case "numberInRanges":
                    return "NumberInRanges";
                case "incrementBetween":
                    return "IncrementBetween";
                case "priorityStatusID":
                    return "PriorityStatusID";
                case "sampleStatusID":
                    return "SampleStatusID";
                case "prebookSummaryOrder":
                    return "PrebookSummaryOrder";
                case "parentJobID":
                    return "ParentJobID";
                case "workflowID":
                    return "WorkflowID";
                case "jobName":
                    return "JobName";
                case "clientAddressID":
                    return "ClientAddressID";
                case "contractID":
                    return "ContractID";
                case "siteID":
                    return "SiteID";
                case "groupCount":
                    return "GroupCount";
                case "isLocked":
                    return "IsLocked";
                case "lockedBy":
                    return "LockedBy";
                case "lockedOn":
                    return "LockedOn";
                case "schemeID":
                    return "SchemeID";
                case "samplePrepPcComplete":
                    return "SamplePrepPcComplete";
                case "samplePrepSizingComplete":
                    return "SamplePrepSizingComplete";
                case "samplePrepSizingPcReport":
                    return "SamplePrepSizingPcReport";
                case "samplePrepSizeSampleNo":
                    return "SamplePrepSizeSampleNo";
                case "samplePrepSizeDate":
                    return "SamplePrepSizeDate";
                // dateFinished and prepFinishedDate come back unchanged, still starting in lower
                // case, whereas originalDateFinished further down returns OriginalDateFinished.
                case "dateFinished":
                    return "dateFinished";
                case "prepFinishedDate":
                    return "prepFinishedDate";
                case "productionListPriority":
                    return "ProductionListPriority";
                case "webSubmissionID":
                    return "WebSubmissionID";
                // These capitalised forms of clientAddressID, contractID, groupCount and schemeID
                // give the same results as the lower-case cases above.
                case "ClientAddressID":
                    return "ClientAddressID";
                case "ContractID":
                    return "ContractID";
                case "GroupCount":
                    return "GroupCount";
                case "SchemeID":
                    return "SchemeID";
                case "originalDateFinished":
                    return "OriginalDateFinished";
                // buyerID through gradeOther follow the capital-first rule again.
                case "buyerID":
                    return "BuyerID";
                case "analysisTonnage":
                    return "AnalysisTonnage";
                case "businessUnitName":
                    return "BusinessUnitName";
                case "coalTypeID":
                    return "CoalTypeID";
                case "customerRef":
                    return "CustomerRef";
                case "exportCoalTypeID":
                    return "ExportCoalTypeID";
                case "loadingStartDate":
                    return "LoadingStartDate";
                case "loadingFinishDate":
                    return "LoadingFinishDate";
                case "loadPortID":
                    return "LoadPortID";
                case "lotSize":
                    return "LotSize";
                case "compositeMass":
                    return "CompositeMass";
                case "numberOfLots":
                    return "NumberOfLots";
                case "berthID":
                    return "BerthID";
                case "remnantTon":
                    return "RemnantTon";
                case "taskCode":
                    return "TaskCode";
                case "turnAroundTime":
                    return "TurnAroundTime";
                case "vesselName":
                    return "VesselName";
                case "vesselTonnage":
                    return "VesselTonnage";
                case "workTypeID":
                    return "WorkTypeID";
                case "zigProductCode":
                    return "ZigProductCode";
                case "zigContractNo":
                    return "ZigContractNo";
                case "clientContact":
                    return "ClientContact";
                case "coreDiameter":
                    return "CoreDiameter";
                case "divisionID":
                    return "DivisionID";
                // assetID and terminalID map to AssetID and TerminalID; their capitalised forms
                // are listed further down and map back.
                case "assetID":
                    return "AssetID";
                case "terminalID":
                    return "TerminalID";
                // Names from ProductID to SourceSystemLastIntegratedOn already start with a
                // capital, and each maps to itself.
                case "ProductID":
                    return "ProductID";
                case "GradeID":
                    return "GradeID";
                case "InvoiceValue":
                    return "InvoiceValue";
                case "InvoiceCurrencyID":
                    return "InvoiceCurrencyID";
                case "PROFORMACURRENCYID":
                    return "PROFORMACURRENCYID";
                case "PROFORMAVALUE":
                    return "PROFORMAVALUE";
                case "TargetDate":
                    return "TargetDate";
                case "TargetDateApprovedBy":
                    return "TargetDateApprovedBy";
                case "TargetDateApprovedOn":
                    return "TargetDateApprovedOn";
                case "ExpectedDate":
                    return "ExpectedDate";
                case "IsJobHoldingArea":
                    return "IsJobHoldingArea";
                case "SourceSystemID":
                    return "SourceSystemID";
                case "SourceSystemJobName":
                    return "SourceSystemJobName";
                case "SourceSystemLastIntegratedOn":
                    return "SourceSystemLastIntegratedOn";
                // requestDate, terminalOther, productOther and gradeOther gain a capital first
                // letter.
                case "requestDate":
                    return "RequestDate";
                case "terminalOther":
                    return "TerminalOther";
                case "productOther":
                    return "ProductOther";
                case "gradeOther":
                    return "GradeOther";
                // These capitalised inputs map to a lower-case-first string: "Buyer" gives "buyer"
                // and "AnalysisTonnage" gives "analysisTonnage". Meanwhile "analysisTonnage" gives
                // "AnalysisTonnage", so the answer depends on the casing passed in. Some of these,
                // such as Buyer, LoadPort and Berth, have no ID or Name suffix.
                case "Buyer":
                    return "buyer";
                case "AnalysisTonnage":
                    return "analysisTonnage";
                case "BusinessUnit":
                    return "businessUnit";
                case "CoalType":
                    return "coalType";
                case "CustomerRef":
                    return "customerRef";
                case "ExportCoalType":
                    return "exportCoalType";
                case "LoadingStartDate":
                    return "loadingStartDate";
                case "LoadingFinishDate":
                    return "loadingFinishDate";
                case "LoadPort":
                    return "loadPort";
                case "LotSize":
                    return "lotSize";
                case "CompositeMass":
                    return "compositeMass";
                case "NumberOfLots":
                    return "numberOfLots";
                case "Berth":
                    return "berth";
                case "RemnantTon":
                    return "remnantTon";
                case "TaskCode":
                    return "taskCode";
                case "TurnAroundTime":
                    return "turnAroundTime";
                case "VesselName":
                    return "vesselName";
                case "VesselTonnage":
                    return "vesselTonnage";
                case "WorkType":
                    return "workType";
                case "ZigProductCode":
                    return "zigProductCode";
                case "ZigContractNo":
                    return "zigContractNo";
                // DivisionID, TerminalID and AssetID map to divisionID, terminalID and assetID,
                // the reverse of the lower-case cases above. Feeding a result back in therefore
                // returns the original name.
                case "DivisionID":
                    return "divisionID";
                case "TerminalID":
                    return "terminalID";
                case "AssetID":
                    return "assetID";
                // jobTemplate maps to JobTemplate and is the last recognised name.
                case "jobTemplate":
                    return "JobTemplate";
                default:
                    // Any other name, null included, ends here; for a non-null name the
                    // exception's message is the unmatched name itself.
                    throw new ArgumentException(dbParameter);
            }
        }
        #endregion IDbToBusinessEntityNameMapper implementation.
    }
}
