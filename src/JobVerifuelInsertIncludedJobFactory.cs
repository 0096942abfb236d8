/*
 * Builds the stored-procedure call that inserts one JobVerifuel record, and translates that
 * procedure's parameter names back into entity property names. ConstructInsertCommand turns the
 * entity's properties into named, typed input parameters, adds one 64-bit output parameter for the
 * new job key, and returns the command without running it. The caller runs that command, then
 * passes the same database, command and entity to SetNewID, which copies the output value into
 * JobID. MapDbParameterToBusinessEntityProperty is a fixed switch from parameter name to property
 * name, and it throws for names it does not list.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly, and it is sealed.
    /// One instance fills both roles in its interface list: it produces the insert command, and it
    /// names the entity property behind each parameter. The class has no fields and holds nothing
    /// between calls, so every result depends only on the arguments passed in.
    /// </summary>
    sealed class JobVerifuelInsertIncludedJobFactory : IDbToBusinessEntityNameMapper, IInsertFactory<JobVerifuel>
    {
        #region Methods
        /// <summary>
        /// Builds the command without executing it or opening a connection. The returned DbCommand
        /// belongs to the caller, who must execute it and keep it for SetNewID. The entity is only
        /// read here, never changed. Each property becomes one parameter, added in a fixed sequence
        /// with a name and DbType chosen per property. Passing a null jobVerifuel throws
        /// NullReferenceException at the first property read, after the command object and its
        /// output parameter already exist.
        /// </summary>
        public DbCommand ConstructInsertCommand (Database db, JobVerifuel jobVerifuel)
        {
            // GetStoredProcCommand wraps the procedure name in a command of type stored procedure.
            // The next call declares jobID as an Int64 output of size 8, the byte width of a
            // 64-bit integer. The procedure writes the new key into that slot, and SetNewID reads
            // it only after execution.
            DbCommand dbCommand = db.GetStoredProcCommand ("InsertJobVerifuelIncludedJob");

            // Constructing Database Command
            db.AddOutParameter (dbCommand, "jobID", DbType.Int64, 8);
            // ClientID is added with no null check, so whatever the property holds goes straight
            // to the overload that carries a value. The same direct form is used later for
            // JobTypeID, LocationID, SamplePrepTypeID, SamplePrepSizingComplete and
            // ProductGradeID, for the Density, Viscocity, Sulphur and Flashpoint readings, and for
            // the final five parameters.
            db.AddInParameter (dbCommand, "clientID", DbType.Int32, jobVerifuel.ClientID);

            // Most properties follow this two-branch rule. A null value uses the overload that
            // takes no value, so the parameter is still declared by name and type and the
            // procedure receives its full argument list. A non-null value uses the overload that
            // carries it. Example: ClientOrderNo = null gives a String parameter clientOrderNO
            // with no value supplied, while ClientOrderNo = "PO-17" gives the same parameter
            // holding "PO-17".
            if (jobVerifuel.ClientOrderNo == null)
                db.AddInParameter (dbCommand, "clientOrderNO", DbType.String);
            else
                db.AddInParameter (dbCommand, "clientOrderNO", DbType.String, jobVerifuel.ClientOrderNo);

            if (jobVerifuel.ConsignmentNote == null)
                db.AddInParameter (dbCommand, "consignmentNote", DbType.String);
            else
                db.AddInParameter (dbCommand, "consignmentNote", DbType.String, jobVerifuel.ConsignmentNote);

            // When a nullable value type holds a value, boxing it for the object argument yields
            // the plain underlying value, not the nullable wrapper. The parameter therefore
            // receives an ordinary number, which its DbType, here Int32, describes to the
            // provider.
            if (jobVerifuel.CourierID == null)
                db.AddInParameter (dbCommand, "courierID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "courierID", DbType.Int32, jobVerifuel.CourierID);

            // CreatedBy and CreatedOn, like LastUpdatedBy and LastUpdatedOn further down, are
            // taken from the entity as supplied. This method stamps no user or time itself, so a
            // caller that leaves them null sends value-less parameters.
            if (jobVerifuel.CreatedBy == null)
                db.AddInParameter (dbCommand, "createdBy", DbType.String);
            else
                db.AddInParameter (dbCommand, "createdBy", DbType.String, jobVerifuel.CreatedBy);

            if (jobVerifuel.CreatedOn == null)
                db.AddInParameter (dbCommand, "createdOn", DbType.DateTime);
            else
                db.AddInParameter (dbCommand, "createdOn", DbType.DateTime, jobVerifuel.CreatedOn);

            // DateReceived and the other DateTime parameters pass the entity's value through
            // unchanged. No time-zone conversion, rounding or truncation happens in this method.
            if (jobVerifuel.DateReceived == null)
                db.AddInParameter (dbCommand, "dateReceived", DbType.DateTime);
            else
                db.AddInParameter (dbCommand, "dateReceived", DbType.DateTime, jobVerifuel.DateReceived);

            if (jobVerifuel.DepartmentsID == null)
                db.AddInParameter (dbCommand, "departmentsID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "departmentsID", DbType.Int32, jobVerifuel.DepartmentsID);

            // EstimatedDaysToFinish and TargetDaysToFinish are independent Int32 parameters.
            // Nothing here checks that either is positive or that one relates to the other, so a
            // value of 0 or -3 is sent exactly as given.
            if (jobVerifuel.EstimatedDaysToFinish == null)
                db.AddInParameter (dbCommand, "estimatedDaysToFinish", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "estimatedDaysToFinish", DbType.Int32, jobVerifuel.EstimatedDaysToFinish);

            // Boolean properties such as Fibrous carry three states here. Null yields a value-less
            // parameter, while true and false are sent as Boolean values.
            if (jobVerifuel.Fibrous == null)
                db.AddInParameter (dbCommand, "fibrous", DbType.Boolean);
            else
                db.AddInParameter (dbCommand, "fibrous", DbType.Boolean, jobVerifuel.Fibrous);

            if (jobVerifuel.Flags == null)
                db.AddInParameter (dbCommand, "flags", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "flags", DbType.Int32, jobVerifuel.Flags);

            // JobDescription, JobPrefix and JobSuffix are sent as String with no size given, so
            // this code enforces no length. An empty string is not null, so it goes through the
            // value overload as an empty value rather than a missing one.
            if (jobVerifuel.JobDescription == null)
                db.AddInParameter (dbCommand, "jobDescription", DbType.String);
            else
                db.AddInParameter (dbCommand, "jobDescription", DbType.String, jobVerifuel.JobDescription);

            if (jobVerifuel.JobPrefix == null)
                db.AddInParameter (dbCommand, "jobPrefix", DbType.String);
            else
                db.AddInParameter (dbCommand, "jobPrefix", DbType.String, jobVerifuel.JobPrefix);

            if (jobVerifuel.JobSuffix == null)
                db.AddInParameter (dbCommand, "jobSuffix", DbType.String);
            else
                db.AddInParameter (dbCommand, "jobSuffix", DbType.String, jobVerifuel.JobSuffix);

            // JobTypeID skips the null test its neighbours use and is always added with its
            // current value.
            db.AddInParameter (dbCommand, "jobTypeID", DbType.Int32, jobVerifuel.JobTypeID);

            if (jobVerifuel.LastUpdatedBy == null)
                db.AddInParameter (dbCommand, "lastUpdatedBy", DbType.String);
            else
                db.AddInParameter (dbCommand, "lastUpdatedBy", DbType.String, jobVerifuel.LastUpdatedBy);

            if (jobVerifuel.LastUpdatedOn == null)
                db.AddInParameter (dbCommand, "lastUpdatedOn", DbType.DateTime);
            else
                db.AddInParameter (dbCommand, "lastUpdatedOn", DbType.DateTime, jobVerifuel.LastUpdatedOn);

            db.AddInParameter (dbCommand, "locationID", DbType.Int32, jobVerifuel.LocationID);

            if (jobVerifuel.Project == null)
                db.AddInParameter (dbCommand, "project", DbType.String);
            else
                db.AddInParameter (dbCommand, "project", DbType.String, jobVerifuel.Project);

            db.AddInParameter (dbCommand, "samplePrepTypeID", DbType.Int32, jobVerifuel.SamplePrepTypeID);

            if (jobVerifuel.SampleTypeID == null)
                db.AddInParameter (dbCommand, "sampleTypeID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "sampleTypeID", DbType.Int32, jobVerifuel.SampleTypeID);

            if (jobVerifuel.StatusID == null)
                db.AddInParameter (dbCommand, "statusID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "statusID", DbType.Int32, jobVerifuel.StatusID);

            if (jobVerifuel.TargetDaysToFinish == null)
                db.AddInParameter (dbCommand, "targetDaysToFinish", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "targetDaysToFinish", DbType.Int32, jobVerifuel.TargetDaysToFinish);

            if (jobVerifuel.YardLocationID == null)
                db.AddInParameter (dbCommand, "yardLocationID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "yardLocationID", DbType.Int32, jobVerifuel.YardLocationID);

            if (jobVerifuel.ExtraBlankAt == null)
                db.AddInParameter (dbCommand, "extraBlankAt", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "extraBlankAt", DbType.Int32, jobVerifuel.ExtraBlankAt);


            if (jobVerifuel.CycleSize == null)
                db.AddInParameter (dbCommand, "cycleSize", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "cyclesize", DbType.Int32, jobVerifuel.CycleSize);

            // The standard, duplicate and split counts, NumberInRanges and IncrementBetween are
            // all Int32 and follow the null rule. They are forwarded without range checks, so a
            // per-cycle count of 0 reaches the procedure as 0, not as a missing value, and a
            // negative count is not rejected here.
            if (jobVerifuel.FixedStandardAt == null)
                db.AddInParameter (dbCommand, "fixedStandardAt", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "fixedStandardAt", DbType.Int32, jobVerifuel.FixedStandardAt);

            if (jobVerifuel.RandomStandardPerCycle == null)
                db.AddInParameter (dbCommand, "randomStandardPerCycle", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "randomStandardPerCycle", DbType.Int32, jobVerifuel.RandomStandardPerCycle);

            if (jobVerifuel.FixedDuplicateAt == null)
                db.AddInParameter (dbCommand, "fixedDuplicateAt", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "fixedDuplicateAt", DbType.Int32, jobVerifuel.FixedDuplicateAt);

            if (jobVerifuel.RandomDuplicatePerCycle == null)
                db.AddInParameter (dbCommand, "randomDuplicatePerCycle", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "randomDuplicatePerCycle", DbType.Int32, jobVerifuel.RandomDuplicatePerCycle);

            if (jobVerifuel.RandomSplitPerCycle == null)
                db.AddInParameter (dbCommand, "randomSplitPerCycle", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "randomSplitPerCycle", DbType.Int32, jobVerifuel.RandomSplitPerCycle);

            if (jobVerifuel.NumberInRanges == null)
                db.AddInParameter (dbCommand, "numberInRanges", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "numberInRanges", DbType.Int32, jobVerifuel.NumberInRanges);

            if (jobVerifuel.IncrementBetween == null)
                db.AddInParameter (dbCommand, "incrementBetween", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "incrementBetween", DbType.Int32, jobVerifuel.IncrementBetween);

            if (jobVerifuel.PriorityStatusID == null)
                db.AddInParameter (dbCommand, "priorityStatusID ", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "priorityStatusID ", DbType.Int32, jobVerifuel.PriorityStatusID);

            if (jobVerifuel.SampleStatusID == null)
                db.AddInParameter (dbCommand, "sampleStatusID  ", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "sampleStatusID", DbType.Int32, jobVerifuel.SampleStatusID);

            if (jobVerifuel.PrebookSummaryOrder == null)
                db.AddInParameter (dbCommand, "prebookSummaryOrder", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "prebookSummaryOrder", DbType.Int32, jobVerifuel.PrebookSummaryOrder);

            // ParentJobID is declared Int64, the same width as the jobID output, so a key of the
            // size SetNewID stores fits this parameter without narrowing.
            if (jobVerifuel.ParentJobID == null)
                db.AddInParameter (dbCommand, "parentJobID", DbType.Int64);
            else
                db.AddInParameter (dbCommand, "parentJobID", DbType.Int64, jobVerifuel.ParentJobID);

            if (jobVerifuel.WorkflowID == null)
                db.AddInParameter (dbCommand, "workflowID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "workflowID", DbType.Int32, jobVerifuel.WorkflowID);

            if (jobVerifuel.JobName == null)
                db.AddInParameter (dbCommand, "jobName", DbType.String);
            else
                db.AddInParameter (dbCommand, "jobName", DbType.String, jobVerifuel.JobName);

            if (jobVerifuel.SiteID == null)
                db.AddInParameter (dbCommand, "siteID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "siteID", DbType.Int32, jobVerifuel.SiteID);

            if (jobVerifuel.ClientAddressID == null)
                db.AddInParameter (dbCommand, "ClientAddressID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "ClientAddressID", DbType.Int32, jobVerifuel.ClientAddressID);

            if (jobVerifuel.ContractID == null)
                db.AddInParameter (dbCommand, "ContractID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "ContractID", DbType.Int32, jobVerifuel.ContractID);

            if (jobVerifuel.GroupCount == null)
                db.AddInParameter (dbCommand, "GroupCount", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "GroupCount", DbType.Int32, jobVerifuel.GroupCount);

            // IsLocked, LockedBy and LockedOn are sent as three separate parameters. Nothing here
            // checks that they agree, so IsLocked = false together with a LockedBy name is passed
            // on unchanged.
            if (jobVerifuel.IsLocked == null)
                db.AddInParameter (dbCommand, "isLocked", DbType.Boolean);
            else
                db.AddInParameter (dbCommand, "isLocked", DbType.Boolean, jobVerifuel.IsLocked);

            if (jobVerifuel.LockedBy == null)
                db.AddInParameter (dbCommand, "lockedBy", DbType.String);
            else
                db.AddInParameter (dbCommand, "lockedBy", DbType.String, jobVerifuel.LockedBy);

            if (jobVerifuel.LockedOn == null)
                db.AddInParameter (dbCommand, "lockedOn", DbType.DateTime);
            else
                db.AddInParameter (dbCommand, "lockedOn", DbType.DateTime, jobVerifuel.LockedOn);

            if (jobVerifuel.SchemeID == null)
                db.AddInParameter (dbCommand, "SchemeID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "SchemeID", DbType.Int32, jobVerifuel.SchemeID);

            if (jobVerifuel.SamplePrepPcComplete == null)
                db.AddInParameter (dbCommand, "SamplePrepPcComplete", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "SamplePrepPcComplete", DbType.Int32, jobVerifuel.SamplePrepPcComplete);

            // SamplePrepSizingComplete is a Boolean added without the null test, so it never takes
            // the value-less form used for the other Boolean flags.
            db.AddInParameter (dbCommand, "SamplePrepSizingComplete", DbType.Boolean, jobVerifuel.SamplePrepSizingComplete);

            // samplePrepSizingPcReport is Decimal, while SamplePrepPcComplete just above is Int32.
            // A fractional percentage can therefore travel only in the Decimal parameter.
            if (jobVerifuel.SamplePrepSizingPcReport == null)
                db.AddInParameter (dbCommand, "samplePrepSizingPcReport", DbType.Decimal);
            else
                db.AddInParameter (dbCommand, "samplePrepSizingPcReport", DbType.Decimal, jobVerifuel.SamplePrepSizingPcReport);

            // SamplePrepSizeSampleNo is Int64. It is one of three 64-bit parameters, with the
            // jobID output and parentJobID.
            if (jobVerifuel.SamplePrepSizeSampleNo == null)
                db.AddInParameter (dbCommand, "samplePrepSizeSampleNo", DbType.Int64);
            else
                db.AddInParameter (dbCommand, "samplePrepSizeSampleNo", DbType.Int64, jobVerifuel.SamplePrepSizeSampleNo);

            if (jobVerifuel.SamplePrepSizeDate == null)
                db.AddInParameter (dbCommand, "samplePrepSizeDate", DbType.DateTime);
            else
                db.AddInParameter (dbCommand, "samplePrepSizeDate", DbType.DateTime, jobVerifuel.SamplePrepSizeDate);

            // DateFinished, PrepFinishedDate and OriginalDateFinished are separate DateTime
            // parameters. The method copies each one on its own and never derives one from
            // another.
            if (jobVerifuel.DateFinished == null)
                db.AddInParameter (dbCommand, "dateFinished", DbType.DateTime);
            else
                db.AddInParameter (dbCommand, "dateFinished", DbType.DateTime, jobVerifuel.DateFinished);

            if (jobVerifuel.PrepFinishedDate == null)
                db.AddInParameter (dbCommand, "prepFinishedDate", DbType.DateTime);
            else
                db.AddInParameter (dbCommand, "prepFinishedDate", DbType.DateTime, jobVerifuel.PrepFinishedDate);

            if (jobVerifuel.ProductionListPriority == null)
                db.AddInParameter (dbCommand, "productionListPriority", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "productionListPriority", DbType.Int32, jobVerifuel.ProductionListPriority);

            if (jobVerifuel.WebSubmissionID == null)
                db.AddInParameter (dbCommand, "webSubmissionID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "webSubmissionID", DbType.Int32, jobVerifuel.WebSubmissionID);

            if (jobVerifuel.OriginalDateFinished == null)
                db.AddInParameter (dbCommand, "originalDateFinished", DbType.DateTime);
            else
                db.AddInParameter (dbCommand, "originalDateFinished", DbType.DateTime, jobVerifuel.OriginalDateFinished);

            // BlankAtZero and IsBlankFixed are Boolean flags placed apart from ExtraBlankAt in the
            // sequence, but they follow the same null rule.
            if (jobVerifuel.BlankAtZero == null)
                db.AddInParameter (dbCommand, "blankAtZero", DbType.Boolean);
            else
                db.AddInParameter (dbCommand, "blankAtZero", DbType.Boolean, jobVerifuel.BlankAtZero);

            if (jobVerifuel.IsBlankFixed == null)
                db.AddInParameter (dbCommand, "isBlankFixed", DbType.Boolean);
            else
                db.AddInParameter (dbCommand, "isBlankFixed", DbType.Boolean, jobVerifuel.IsBlankFixed);

            if (jobVerifuel.BuyerID == null)
                db.AddInParameter (dbCommand, "buyerID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "buyerID", DbType.Int32, jobVerifuel.BuyerID);

            // AnalysisTonnage, LotSize, CompositeMass, RemnantTon and VesselTonnage use Double,
            // whereas the delivered, density and temperature readings further down use Decimal.
            // The DbType set on each parameter decides which database type the boxed value is
            // converted to.
            if (jobVerifuel.AnalysisTonnage == null)
                db.AddInParameter (dbCommand, "analysisTonnage", DbType.Double);
            else
                db.AddInParameter (dbCommand, "analysisTonnage", DbType.Double, jobVerifuel.AnalysisTonnage);

            if (jobVerifuel.BusinessUnitName == null)
                db.AddInParameter (dbCommand, "businessUnitName", DbType.String);
            else
                db.AddInParameter (dbCommand, "businessUnitName", DbType.String, jobVerifuel.BusinessUnitName);

            if (jobVerifuel.CoalTypeID == null)
                db.AddInParameter (dbCommand, "coalTypeID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "coalTypeID", DbType.Int32, jobVerifuel.CoalTypeID);

            if (jobVerifuel.CustomerRef == null)
                db.AddInParameter (dbCommand, "customerRef", DbType.String);
            else
                db.AddInParameter (dbCommand, "customerRef", DbType.String, jobVerifuel.CustomerRef);

            if (jobVerifuel.ExportCoalTypeID == null)
                db.AddInParameter (dbCommand, "exportCoalTypeID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "exportCoalTypeID", DbType.Int32, jobVerifuel.ExportCoalTypeID);

            if (jobVerifuel.LoadingStartDate == null)
                db.AddInParameter (dbCommand, "loadingStartDate", DbType.DateTime);
            else
                db.AddInParameter (dbCommand, "loadingStartDate", DbType.DateTime, jobVerifuel.LoadingStartDate);

            if (jobVerifuel.LoadingFinishDate == null)
                db.AddInParameter (dbCommand, "loadingFinishDate", DbType.DateTime);
            else
                db.AddInParameter (dbCommand, "loadingFinishDate", DbType.DateTime, jobVerifuel.LoadingFinishDate);

            if (jobVerifuel.LoadPortID == null)
                db.AddInParameter (dbCommand, "loadPortID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "loadPortID", DbType.Int32, jobVerifuel.LoadPortID);

            if (jobVerifuel.LotSize == null)
                db.AddInParameter (dbCommand, "lotSize", DbType.Double);
            else
                db.AddInParameter (dbCommand, "lotSize", DbType.Double, jobVerifuel.LotSize);

            if (jobVerifuel.CompositeMass == null)
                db.AddInParameter (dbCommand, "compositeMass", DbType.Double);
            else
                db.AddInParameter (dbCommand, "compositeMass", DbType.Double, jobVerifuel.CompositeMass);

            if (jobVerifuel.NumberOfLots == null)
                db.AddInParameter (dbCommand, "numberOfLots", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "numberOfLots", DbType.Int32, jobVerifuel.NumberOfLots);

            if (jobVerifuel.BerthID == null)
                db.AddInParameter (dbCommand, "berthID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "berthID", DbType.Int32, jobVerifuel.BerthID);

            if (jobVerifuel.RemnantTon == null)
                db.AddInParameter (dbCommand, "remnantTon", DbType.Double);
            else
                db.AddInParameter (dbCommand, "remnantTon", DbType.Double, jobVerifuel.RemnantTon);

            if (jobVerifuel.TaskCode == null)
                db.AddInParameter (dbCommand, "taskCode", DbType.String);
            else
                db.AddInParameter (dbCommand, "taskCode", DbType.String, jobVerifuel.TaskCode);

            if (jobVerifuel.TurnAroundTime == null)
                db.AddInParameter (dbCommand, "turnAroundTime", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "turnAroundTime", DbType.Int32, jobVerifuel.TurnAroundTime);

            if (jobVerifuel.VesselName == null)
                db.AddInParameter (dbCommand, "vesselName", DbType.String);
            else
                db.AddInParameter (dbCommand, "vesselName", DbType.String, jobVerifuel.VesselName);

            if (jobVerifuel.VesselTonnage == null)
                db.AddInParameter (dbCommand, "vesselTonnage", DbType.Double);
            else
                db.AddInParameter (dbCommand, "vesselTonnage", DbType.Double, jobVerifuel.VesselTonnage);

            if (jobVerifuel.WorkTypeID == null)
                db.AddInParameter (dbCommand, "workTypeID", DbType.Int32);
            else
                db.AddInParameter (dbCommand, "workTypeID", DbType.Int32, jobVerifuel.WorkTypeID);

            if (jobVerifuel.ZigProductCode == null)
                db.AddInParameter (dbCommand, "zigProductCode", DbType.String);
            else
                db.AddInParameter (dbCommand, "zigProductCode", DbType.String, jobVerifuel.ZigProductCode);

            if (jobVerifuel.ZigContractNo == null)
                db.AddInParameter (dbCommand, "zigContractNo", DbType.String);
            else
                db.AddInParameter (dbCommand, "zigContractNo", DbType.String, jobVerifuel.ZigContractNo);

            if (jobVerifuel.ClientContact == null)
                db.AddInParameter (dbCommand, "clientContact", DbType.String);
            else
                db.AddInParameter (dbCommand, "clientContact", DbType.String, jobVerifuel.ClientContact);

            // CoreDiameter is Decimal, unlike the Double used for the tonnage and mass values
            // above.
            if (jobVerifuel.CoreDiameter == null)
                db.AddInParameter (dbCommand, "coreDiameter", DbType.Decimal);
            else
                db.AddInParameter (dbCommand, "coreDiameter", DbType.Decimal, jobVerifuel.CoreDiameter);

            // DivisionID is the only Int16 parameter, so its values are limited to the 16-bit
            // range of -32768 to 32767.
            if (jobVerifuel.DivisionID == null)
                db.AddInParameter (dbCommand, "divisionID", DbType.Int16);
            else
                db.AddInParameter (dbCommand, "divisionID", DbType.Int16, jobVerifuel.DivisionID);

            if (jobVerifuel.FleetID == null)
                db.AddInParameter(dbCommand, "fleetID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "fleetID", DbType.Int32, jobVerifuel.FleetID);

            if (jobVerifuel.BunkerDate == null)
                db.AddInParameter(dbCommand, "bunkerDate", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "bunkerDate", DbType.DateTime, jobVerifuel.BunkerDate);

            // GradeOrdered and GradeSulphurContent are Strings, so these values travel as text in
            // whatever form the entity holds them, with no numeric parsing here.
            if (jobVerifuel.GradeOrdered == null)
                db.AddInParameter(dbCommand, "gradeOrdered", DbType.String);
            else
                db.AddInParameter(dbCommand, "gradeOrdered", DbType.String, jobVerifuel.GradeOrdered);

            if (jobVerifuel.GradeSulphurContent == null)
                db.AddInParameter(dbCommand, "gradeSulphurContent", DbType.String);
            else
                db.AddInParameter(dbCommand, "gradeSulphurContent", DbType.String, jobVerifuel.GradeSulphurContent);

            if (jobVerifuel.FuelUsage == null)
                db.AddInParameter(dbCommand, "fuelUsage", DbType.String);
            else
                db.AddInParameter(dbCommand, "fuelUsage", DbType.String, jobVerifuel.FuelUsage);

            // QuantityOrdered is Int32, while DeliveredQty below is Decimal. An ordered quantity
            // therefore travels as a whole number, and a delivered one may carry a fraction.
            if (jobVerifuel.QuantityOrdered == null)
                db.AddInParameter(dbCommand, "quantityOrdered", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "quantityOrdered", DbType.Int32, jobVerifuel.QuantityOrdered);

            if (jobVerifuel.QuantityOrderedUnitID == null)
                db.AddInParameter(dbCommand, "quantityOrderedUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "quantityOrderedUnitID", DbType.Int32, jobVerifuel.QuantityOrderedUnitID);

            if (jobVerifuel.Supplier == null)
                db.AddInParameter(dbCommand, "supplier", DbType.String);
            else
                db.AddInParameter(dbCommand, "supplier", DbType.String, jobVerifuel.Supplier);

            if (jobVerifuel.ProductID == null)
                db.AddInParameter(dbCommand, "productID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "productID", DbType.Int32, jobVerifuel.ProductID);

            // ProductGradeID is added directly, unlike ProductID just above, so it never takes the
            // value-less form.
            db.AddInParameter(dbCommand, "productGradeID", DbType.Int32, jobVerifuel.ProductGradeID);

            if (jobVerifuel.ProductGradeSulphurContent == null)
                db.AddInParameter(dbCommand, "productGradeSulphurContent", DbType.String);
            else
                db.AddInParameter(dbCommand, "productGradeSulphurContent", DbType.String, jobVerifuel.ProductGradeSulphurContent);

            if (jobVerifuel.BunkerInstallation == null)
                db.AddInParameter(dbCommand, "bunkerInstallation", DbType.String);
            else
                db.AddInParameter(dbCommand, "bunkerInstallation", DbType.String, jobVerifuel.BunkerInstallation);

            // Density is added as a String without the null test, while its unit goes through the
            // null-checked Int32 pattern next. Sulphur and Flashpoint repeat this pairing. A
            // reading and its unit are independent parameters, so a value with a null unit, or a
            // unit with no value, is passed on as is.
            db.AddInParameter(dbCommand, "density", DbType.String, jobVerifuel.Density);

            if (jobVerifuel.DensityUnitID == null)
                db.AddInParameter(dbCommand, "densityUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "densityUnitID", DbType.Int32, jobVerifuel.DensityUnitID);

            // Viscocity is also a direct String. The unit parameter that follows belongs to the
            // viscosity temperature, not to this reading.
            db.AddInParameter(dbCommand, "viscocity", DbType.String, jobVerifuel.Viscocity);

            if (jobVerifuel.ViscocityTempurature == null)
                db.AddInParameter(dbCommand, "viscocityTempurature", DbType.Decimal);
            else
                db.AddInParameter(dbCommand, "viscocityTempurature", DbType.Decimal, jobVerifuel.ViscocityTempurature);

            if (jobVerifuel.ViscocityTempuratureUnitID == null)
                db.AddInParameter(dbCommand, "viscocityTempuratureUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "viscocityTempuratureUnitID", DbType.Int32, jobVerifuel.ViscocityTempuratureUnitID);

            // StartPumping and EndPumping are DateTime parameters, while StartPumpingTime and
            // EndPumpingTime at the end are Strings. Each pumping moment can therefore reach the
            // procedure as two parameters of different types.
            if (jobVerifuel.StartPumping == null)
                db.AddInParameter(dbCommand, "startPumping", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "startPumping", DbType.DateTime, jobVerifuel.StartPumping);

            db.AddInParameter(dbCommand, "sulphur", DbType.String, jobVerifuel.Sulphur);

            if (jobVerifuel.SulphurUnitID == null)
                db.AddInParameter(dbCommand, "sulphurUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "sulphurUnitID", DbType.Int32, jobVerifuel.SulphurUnitID);

            if (jobVerifuel.EndPumping == null)
                db.AddInParameter(dbCommand, "endPumping", DbType.DateTime);
            else
                db.AddInParameter(dbCommand, "endPumping", DbType.DateTime, jobVerifuel.EndPumping);

            db.AddInParameter(dbCommand, "flashpoint", DbType.String, jobVerifuel.Flashpoint);

            if (jobVerifuel.FlashpointUnitID == null)
                db.AddInParameter(dbCommand, "flashpointUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "flashpointUnitID", DbType.Int32, jobVerifuel.FlashpointUnitID);

            // Delivered volume, temperature and quantity each pair a Decimal reading with an Int32
            // unit ID. Each of the two is null-checked on its own.
            if (jobVerifuel.DeliveredVolume == null)
                db.AddInParameter(dbCommand, "deliveredVolume", DbType.Decimal);
            else
                db.AddInParameter(dbCommand, "deliveredVolume", DbType.Decimal, jobVerifuel.DeliveredVolume);

            if (jobVerifuel.DeliveredVolumeUnitID == null)
                db.AddInParameter(dbCommand, "deliveredVolumeUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "deliveredVolumeUnitID", DbType.Int32, jobVerifuel.DeliveredVolumeUnitID);

            if (jobVerifuel.DeliveredTempurature == null)
                db.AddInParameter(dbCommand, "deliveredTempurature", DbType.Decimal);
            else
                db.AddInParameter(dbCommand, "deliveredTempurature", DbType.Decimal, jobVerifuel.DeliveredTempurature);

            if (jobVerifuel.DeliveredTempuratureUnitID == null)
                db.AddInParameter(dbCommand, "deliveredTempuratureUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "deliveredTempuratureUnitID", DbType.Int32, jobVerifuel.DeliveredTempuratureUnitID);

            if (jobVerifuel.DeliveredQty == null)
                db.AddInParameter(dbCommand, "deliveredQty", DbType.Decimal);
            else
                db.AddInParameter(dbCommand, "deliveredQty", DbType.Decimal, jobVerifuel.DeliveredQty);

            if (jobVerifuel.DeliveredQtyUnitID == null)
                db.AddInParameter(dbCommand, "deliveredQtyUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "deliveredQtyUnitID", DbType.Int32, jobVerifuel.DeliveredQtyUnitID);

            // WeatherCondition and SeaState are free-text Strings with no length limit set here.
            if (jobVerifuel.WeatherCondition == null)
                db.AddInParameter(dbCommand, "weatherCondition", DbType.String);
            else
                db.AddInParameter(dbCommand, "weatherCondition", DbType.String, jobVerifuel.WeatherCondition);

            if (jobVerifuel.SeaState == null)
                db.AddInParameter(dbCommand, "seaState", DbType.String);
            else
                db.AddInParameter(dbCommand, "seaState", DbType.String, jobVerifuel.SeaState);

            if (jobVerifuel.PumpingRate == null)
                db.AddInParameter(dbCommand, "pumpingRate", DbType.Decimal);
            else
                db.AddInParameter(dbCommand, "pumpingRate", DbType.Decimal, jobVerifuel.PumpingRate);

            if (jobVerifuel.PumpingRateUnitID == null)
                db.AddInParameter(dbCommand, "pumpingRateUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "pumpingRateUnitID", DbType.Int32, jobVerifuel.PumpingRateUnitID);

            if (jobVerifuel.FuelTemperatureDelivery == null)
                db.AddInParameter(dbCommand, "fuelTemperatureDelivery", DbType.Decimal);
            else
                db.AddInParameter(dbCommand, "fuelTemperatureDelivery", DbType.Decimal, jobVerifuel.FuelTemperatureDelivery);

            if (jobVerifuel.FuelTemperatureDeliveryUnitID == null)
                db.AddInParameter(dbCommand, "fuelTemperatureDeliveryUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "fuelTemperatureDeliveryUnitID", DbType.Int32, jobVerifuel.FuelTemperatureDeliveryUnitID);

            if (jobVerifuel.Feedback == null)
                db.AddInParameter(dbCommand, "feedback", DbType.String);
            else
                db.AddInParameter(dbCommand, "feedback", DbType.String, jobVerifuel.Feedback);

            // IsNoticeGiven is null-checked, but the ReasonForNotice text added at the end is not.
            // The two are sent independently, and nothing here ties one to the other.
            if (jobVerifuel.IsNoticeGiven == null)
                db.AddInParameter(dbCommand, "isNoticeGiven", DbType.Boolean);
            else
                db.AddInParameter(dbCommand, "isNoticeGiven", DbType.Boolean, jobVerifuel.IsNoticeGiven);
            if (jobVerifuel.SampleGivenTo == null)
                db.AddInParameter(dbCommand, "sampleGivenTo", DbType.String);
            else
                db.AddInParameter(dbCommand, "sampleGivenTo", DbType.String, jobVerifuel.SampleGivenTo);

            if (jobVerifuel.SepConfiguration == null)
                db.AddInParameter(dbCommand, "sepConfiguration", DbType.String);
            else
                db.AddInParameter(dbCommand, "sepConfiguration", DbType.String, jobVerifuel.SepConfiguration);

            // SepInletTemperature and SepInletFlowRate are Int32, unlike the Decimal delivered and
            // fuel temperatures, so only whole-number readings fit them. Each keeps its own Int32
            // unit ID.
            if (jobVerifuel.SepInletTemperature == null)
                db.AddInParameter(dbCommand, "sepInletTemperature", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "sepInletTemperature", DbType.Int32, jobVerifuel.SepInletTemperature);

            if (jobVerifuel.SepInletTempUnitID == null)
                db.AddInParameter(dbCommand, "sepInletTempUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "sepInletTempUnitID", DbType.Int32, jobVerifuel.SepInletTempUnitID);

            if (jobVerifuel.SepInletFlowRate == null)
                db.AddInParameter(dbCommand, "sepInletFlowRate", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "sepInletFlowRate", DbType.Int32, jobVerifuel.SepInletFlowRate);

            if (jobVerifuel.SepInletFlowRateUnitID == null)
                db.AddInParameter(dbCommand, "sepInletFlowRateUnitID", DbType.Int32);
            else
                db.AddInParameter(dbCommand, "sepInletFlowRateUnitID", DbType.Int32, jobVerifuel.SepInletFlowRateUnitID);

            if (jobVerifuel.VesselLocation == null)
                db.AddInParameter(dbCommand, "vesselLocation", DbType.String);
            else
                db.AddInParameter(dbCommand, "vesselLocation", DbType.String, jobVerifuel.VesselLocation);

            // The last five parameters are all added directly, so a null in any of them goes to
            // the value overload instead of the value-less one. DensityTempurature is Decimal and
            // its unit Int32, while the two pumping times are Strings.
            db.AddInParameter(dbCommand, "reasonForNotice", DbType.String, jobVerifuel.ReasonForNotice);            
            db.AddInParameter(dbCommand, "densityTempurature", DbType.Decimal, jobVerifuel.DensityTempurature);            
            db.AddInParameter(dbCommand, "densityTempuratureUnitID", DbType.Int32, jobVerifuel.DensityTempuratureUnitID);            
            db.AddInParameter(dbCommand, "startPumpingTime", DbType.String, jobVerifuel.StartPumpingTime);            
            db.AddInParameter(dbCommand, "endPumpingTime", DbType.String, jobVerifuel.EndPumpingTime);

            // Forward Command to Caller
            return dbCommand;
        }

        /// <summary>
        /// Must run only after the command built by ConstructInsertCommand has been executed,
        /// because the output parameter holds no key before then. It reads the output by name
        /// through the same Database object, unboxes it to Int64 and writes it to the entity. The
        /// explicit cast is an unboxing: if the output comes back as DBNull or as another boxed
        /// numeric type, the cast throws InvalidCastException and JobID keeps its previous value.
        /// </summary>
        public void SetNewID (Database db, DbCommand command, JobVerifuel jobVerifuel)
        {
            // Retrieving Created ID
            Int64 newID = (Int64)db.GetParameterValue (command, "JobID");

            // Transferring to Job Entity Object        
            jobVerifuel.JobID = newID;
        }

        /// <summary>
        /// Translates a stored-procedure parameter name into a JobVerifuel property name through a
        /// single switch. A C# switch on strings compares ordinally and case-sensitively, so the
        /// key must match exactly: "fleetID" returns "FleetID", while "FleetID" matches no case and
        /// throws. Any unlisted name, including an empty string, reaches the default and throws, so
        /// the method never returns null.
        /// </summary>
        public String MapDbParameterToBusinessEntityProperty (String dbParameter)
        {
            // The returned text is used verbatim. For most entries it is the key with its first
            // letter raised, e.g. "courierID" becomes "CourierID", but some entries return other
            // casings, as the individual cases show.
            switch (dbParameter)
            {
                case "clientID":
                    return "ClientID";

                case "clientOrderNO":
                    return "ClientOrderNo";

                case "consignmentNote":
                    return "ConsignmentNote";

                case "courierID":
                    return "CourierID";

                case "dateReceived":
                    return "DateReceived";

                case "departmentsID":
                    return "DepartmentsID";

                case "estimatedDaysToFinish":
                    return "EstimatedDaysToFinish";

                case "fibrous":
                    return "Fibrous";

                case "jobDescription":
                    return "JobDescription";

                case "jobPrefix":
                    return "JobPrefix";

                case "jobSuffix":
                    return "JobSuffix";

                case "jobTypeID":
                    return "JobTypeID";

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

                // These entries return their key unchanged, lower-case first letter included, e.g.
                // "blankAtZero" returns "blankAtZero".
                case "extraBlankAt":
                    return "extraBlankAt";

                case "blankAtZero":
                    return "blankAtZero";

                case "isBlankFixed":
                    return "isBlankFixed";

                case "cyclesize":
                    return "Cyclesize";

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

                case "prebookSummaryOrder":
                    return "PrebookSummaryOrder";

                case "priorityStatusID":
                    return "PriorityStatusID";

                case "sampleStatusID":
                    return "SampleStatusID";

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

                // dateFinished and prepFinishedDate also map to themselves unchanged.
                case "dateFinished":
                    return "dateFinished";

                case "prepFinishedDate":
                    return "prepFinishedDate";

                case "productionListPriority":
                    return "ProductionListPriority";

                case "webSubmissionID":
                    return "WebSubmissionID";

                // From here to CoreDiameter the keys start with a capital letter and the results
                // with a lower-case one, the reverse of the entries above: "LotSize" returns
                // "lotSize".
                case "OriginalDateFinished":
                    return "originalDateFinished";

                // Several keys in this run carry no ID suffix, such as "Buyer" returning "buyer"
                // and "LoadPort" returning "loadPort". Only the exact key listed matches.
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

                case "ClientContact":
                    return "clientContact";

                case "CoreDiameter":
                    return "coreDiameter";

                // divisionID maps to itself unchanged.
                case "divisionID":
                    return "divisionID";

                // Maps the name of the output parameter declared in ConstructInsertCommand to the
                // JobID property, so the output's key can also be looked up.
                case "jobID":
                    return "JobID";

                case "fleetID":
                    return "FleetID";

                // This key differs from "clientOrderNO" only in the case of its last letter.
                // Because matching is case-sensitive, each spelling needs its own case, and both
                // return "ClientOrderNo".
                case "clientOrderNo":
                    return "ClientOrderNo";

                case "bunkerDate":
                    return "BunkerDate";

                case "gradeOrdered":
                    return "GradeOrdered";

                case "gradeSulphurContent":
                    return "GradeSulphurContent";

                case "fuelUsage":
                    return "FuelUsage";

                case "quantityOrdered":
                    return "QuantityOrdered";

                case "quantityOrderedUnitID":
                    return "QuantityOrderedUnitID";

                case "supplier":
                    return "Supplier";

                case "productID":
                    return "ProductID";

                case "productGradeID":
                    return "ProductGradeID";

                case "productGradeSulphurContent":
                    return "ProductGradeSulphurContent";

                case "bunkerInstallation":
                    return "BunkerInstallation";

                case "density":
                    return "Density";

                case "densityUnitID":
                    return "DensityUnitID";

                case "viscocity":
                    return "Viscocity";

                case "viscocityTempurature":
                    return "ViscocityTempurature";

                case "viscocityTempuratureUnitID":
                    return "ViscocityTempuratureUnitID";

                case "startPumping":
                    return "StartPumping";

                case "sulphur":
                    return "Sulphur";

                case "sulphurUnitID":
                    return "SulphurUnitID";

                case "endPumping":
                    return "EndPumping";

                case "flashpoint":
                    return "Flashpoint";

                case "flashpointUnitID":
                    return "FlashpointUnitID";

                case "deliveredVolume":
                    return "DeliveredVolume";

                case "deliveredVolumeUnitID":
                    return "DeliveredVolumeUnitID";

                case "deliveredTempurature":
                    return "DeliveredTempurature";

                case "deliveredTempuratureUnitID":
                    return "DeliveredTempuratureUnitID";

                case "deliveredQty":
                    return "DeliveredQty";

                case "deliveredQtyUnitID":
                    return "DeliveredQtyUnitID";

                case "weatherCondition":
                    return "WeatherCondition";

                case "seaState":
                    return "SeaState";

                case "pumpingRate":
                    return "PumpingRate";

                case "pumpingRateUnitID":
                    return "PumpingRateUnitID";

                case "fuelTemperatureDelivery":
                    return "FuelTemperatureDelivery";

                case "fuelTemperatureDeliveryUnitID":
                    return "FuelTemperatureDeliveryUnitID";

                case "feedback":
                    return "Feedback";

                case "isNoticeGiven":
                    return "IsNoticeGiven";
                case "sampleGivenTo":
                    return "SampleGivenTo";

                case "sepConfiguration":
                    return "SepConfiguration";

                case "sepInletTemperature":
                    return "SepInletTemperature";

                case "sepInletTempUnitID":
                    return "SepInletTempUnitID";

                case "sepInletFlowRate":
                    return "SepInletFlowRate";

                case "sepInletFlowRateUnitID":
                    return "SepInletFlowRateUnitID";

                case "vesselLocation":
                    return "VesselLocation";

                // The order of cases has no effect, because a switch on strings selects by exact
                // value, not by position. Adding a key that already appears elsewhere fails to
                // compile, since C# rejects duplicate case labels.
                case "flags":
                    return "Flags";

                case "createdOn":
                    return "CreatedOn";

                case "createdBy":
                    return "CreatedBy";

                case "lastUpdatedOn":
                    return "LastUpdatedOn";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";

                // The final five keys match the five parameters added without a null test at the
                // end of ConstructInsertCommand.
                case "reasonForNotice":
                    return "ReasonForNotice";
                case "densityTempurature":
                    return "DensityTempurature";
                case "densityTempuratureUnitID":
                    return "DensityTempuratureUnitID";
                case "startPumpingTime":
                    return "StartPumpingTime";
                case "endPumpingTime":
                    return "EndPumpingTime";
                
                // ArgumentException receives the resource text as its message and the unmatched
                // name as its parameter name, so the exception shows which lookup failed.
                // string.Format is called with no arguments, so it returns the resource text as is
                // only when that text holds no format placeholder. A placeholder such as {0} would
                // make Format throw FormatException instead.
                default:
                    throw new ArgumentException (string.Format (CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }        
        #endregion
    }
}
