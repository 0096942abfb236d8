/*
 * Builds the command that calls the InsertJob stored procedure, adding one named parameter for
 * each Job property, and reads the generated key back afterwards. A caller first calls
 * ConstructInsertCommand and executes the returned command itself. It then passes the same
 * Database, command and Job to SetNewID, which copies the jobID output parameter into Job.JobID.
 * MapDbParameterToBusinessEntityProperty is a separate lookup from a parameter name to a name
 * string, and it shares no state with the other two methods. The class has no fields, so one
 * instance can build commands for any number of jobs.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class is an enterprise-wide factory for constructing the DbCommand needed for inserting 
    /// objects of type Job into the BVLims_Jobs database.
    ///
    /// It performs:
    ///    1. The construction of the stored procedure for inserting Job objects.
    ///    2. Provides a mapping between Job constants and the corresponding database with which they interface.
    ///    3. Transactional context handling is not performed in this class and should be handled in the client.
    /// </summary>
    internal sealed class JobInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Job>
    {
        #region Constructor

        /// <summary>
        /// The class is stateless. There are no fields to set up, so construction does nothing and
        /// every instance behaves the same.
        /// </summary>
        public JobInsertFactory()
        {
        }

        #endregion

        #region Public Methods
        
        /// <summary>
        /// Creates a stored-procedure command for InsertJob on the given Database, adds every
        /// parameter the insert uses, and returns the command without executing it or opening a
        /// connection. Neither db nor job is checked: a null db fails on the first call, and a null
        /// job fails on the first property read, both with NullReferenceException. The caller owns
        /// the returned command. It must execute the command, and handle any transaction, before
        /// SetNewID can read the generated ID.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, Job job)
        {
            // GetStoredProcCommand only names the procedure and sets the command type. Each
            // argument is then added below under the name the procedure receives it by, so a name
            // here has to match the procedure's parameter name.
            DbCommand dbCommand = db.GetStoredProcCommand("InsertJob");
            // ClientID has no null branch, so whatever value the property holds is sent.
            // jobTypeID, locationID, samplePrepTypeID, SamplePrepSizingComplete and the block from
            // assetID onward follow the same rule.
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, job.ClientID);
            // This is the pattern for optional values. When the property is non-null, its value is
            // passed. Otherwise the three-argument AddInParameter overload adds the same name and
            // DbType with no value, so the parameter still appears on the command. For example,
            // ClientOrderNO "PO-17" gives clientOrderNO = "PO-17", while null gives a
            // clientOrderNO parameter that carries no job data.
            if (job.ClientOrderNO != null) db.AddInParameter(dbCommand, "clientOrderNO", DbType.String, job.ClientOrderNO); else db.AddInParameter(dbCommand, "clientOrderNO", DbType.String);
            if (job.ConsignmentNote != null) db.AddInParameter(dbCommand, "consignmentNote", DbType.String, job.ConsignmentNote); else db.AddInParameter(dbCommand, "consignmentNote", DbType.String);
            // If CourierID is a nullable int, comparing it with null tests whether it has a value.
            // So CourierID = 0 is still sent as courierID = 0, and only a missing value takes the
            // else branch. The same holds for the other numeric, Boolean and DateTime checks
            // below.
            if (job.CourierID != null) db.AddInParameter(dbCommand, "courierID", DbType.Int32, job.CourierID); else db.AddInParameter(dbCommand, "courierID", DbType.Int32);
            if (job.CreatedBy != null) db.AddInParameter(dbCommand, "createdBy", DbType.String, job.CreatedBy); else db.AddInParameter(dbCommand, "createdBy", DbType.String);
            // A set CreatedOn is passed as DbType.DateTime. Nothing here fills in a time when it
            // is null, so any default has to come from the procedure or from the caller before
            // this method runs.
            if (job.CreatedOn != null) db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, job.CreatedOn); else db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            if (job.DateReceived != null) db.AddInParameter(dbCommand, "dateReceived", DbType.DateTime, job.DateReceived); else db.AddInParameter(dbCommand, "dateReceived", DbType.DateTime);
            if (job.DepartmentsID != null) db.AddInParameter(dbCommand, "departmentsID", DbType.Int32, job.DepartmentsID); else db.AddInParameter(dbCommand, "departmentsID", DbType.Int32);
            if (job.EstimatedDaysToFinish != null) db.AddInParameter(dbCommand, "estimatedDaysToFinish", DbType.Int32, job.EstimatedDaysToFinish); else db.AddInParameter(dbCommand, "estimatedDaysToFinish", DbType.Int32);
            // Fibrous is sent as DbType.Boolean. A null Fibrous leaves the fibrous parameter
            // without a value rather than turning it into false.
            if (job.Fibrous != null) db.AddInParameter(dbCommand, "fibrous", DbType.Boolean, job.Fibrous); else db.AddInParameter(dbCommand, "fibrous", DbType.Boolean);
            if (job.Flags != null) db.AddInParameter(dbCommand, "flags", DbType.Int32, job.Flags); else db.AddInParameter(dbCommand, "flags", DbType.Int32);
            if (job.JobDescription != null) db.AddInParameter(dbCommand, "jobDescription", DbType.String, job.JobDescription); else db.AddInParameter(dbCommand, "jobDescription", DbType.String);
            // This is the only output parameter. It is declared Int64 with a size of 8 bytes to
            // match a long, and the procedure writes the new job's key into it when the command
            // runs. SetNewID reads the value back by the name "jobID", so renaming it here means
            // renaming it there as well.
            db.AddOutParameter(dbCommand, "jobID", DbType.Int64, 8);
            if (job.JobPrefix != null) db.AddInParameter(dbCommand, "jobPrefix", DbType.String, job.JobPrefix); else db.AddInParameter(dbCommand, "jobPrefix", DbType.String);
            if (job.JobSuffix != null) db.AddInParameter(dbCommand, "jobSuffix", DbType.String, job.JobSuffix); else db.AddInParameter(dbCommand, "jobSuffix", DbType.String);
            db.AddInParameter(dbCommand, "jobTypeID", DbType.Int32, job.JobTypeID);
            if (job.LastUpdatedBy != null) db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, job.LastUpdatedBy); else db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            if (job.LastUpdatedOn != null) db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, job.LastUpdatedOn); else db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, job.LocationID);
            if (job.Project != null) db.AddInParameter(dbCommand, "project", DbType.String, job.Project); else db.AddInParameter(dbCommand, "project", DbType.String);
            db.AddInParameter(dbCommand, "samplePrepTypeID", DbType.Int32, job.SamplePrepTypeID);
            // samplePrepTypeID on the previous line is always sent from its property. sampleTypeID
            // here is left without a value when SampleTypeID is null.
            if (job.SampleTypeID != null) db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, job.SampleTypeID); else db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32);
            if (job.StatusID != null) db.AddInParameter(dbCommand, "statusID", DbType.Int32, job.StatusID); else db.AddInParameter(dbCommand, "statusID", DbType.Int32);
            if (job.TargetDaysToFinish != null) db.AddInParameter(dbCommand, "targetDaysToFinish", DbType.Int32, job.TargetDaysToFinish); else db.AddInParameter(dbCommand, "targetDaysToFinish", DbType.Int32);
            if (job.YardLocationID != null) db.AddInParameter(dbCommand, "yardLocationID", DbType.Int32, job.YardLocationID); else db.AddInParameter(dbCommand, "yardLocationID", DbType.Int32);
            if (job.ExtraBlankAt != null) db.AddInParameter(dbCommand, "extraBlankAt", DbType.Int32, job.ExtraBlankAt); else db.AddInParameter(dbCommand, "extraBlankAt", DbType.Int32);
            if (job.CycleSize != null) db.AddInParameter(dbCommand, "cyclesize", DbType.Int32, job.CycleSize); else db.AddInParameter(dbCommand, "cycleSize", DbType.Int32);
            if (job.FixedStandardAt != null) db.AddInParameter(dbCommand, "fixedStandardAt", DbType.Int32, job.FixedStandardAt); else db.AddInParameter(dbCommand, "fixedStandardAt", DbType.Int32);
            if (job.RandomStandardPerCycle != null) db.AddInParameter(dbCommand, "randomStandardPerCycle", DbType.Int32, job.RandomStandardPerCycle); else db.AddInParameter(dbCommand, "randomStandardPerCycle", DbType.Int32);
            if (job.FixedDuplicateAt != null) db.AddInParameter(dbCommand, "fixedDuplicateAt", DbType.Int32, job.FixedDuplicateAt); else db.AddInParameter(dbCommand, "fixedDuplicateAt", DbType.Int32);
            if (job.RandomDuplicatePerCycle != null) db.AddInParameter(dbCommand, "randomDuplicatePerCycle", DbType.Int32, job.RandomDuplicatePerCycle); else db.AddInParameter(dbCommand, "randomDuplicatePerCycle", DbType.Int32);
            if (job.RandomSplitPerCycle != null) db.AddInParameter(dbCommand, "randomSplitPerCycle", DbType.Int32, job.RandomSplitPerCycle); else db.AddInParameter(dbCommand, "randomSplitPerCycle", DbType.Int32);
            if (job.NumberInRanges != null) db.AddInParameter(dbCommand, "numberInRanges", DbType.Int32, job.NumberInRanges); else db.AddInParameter(dbCommand, "numberInRanges", DbType.Int32);
            if (job.IncrementBetween != null) db.AddInParameter(dbCommand, "incrementBetween", DbType.Int32, job.IncrementBetween); else db.AddInParameter(dbCommand, "incrementBetween", DbType.Int32);
            if (job.PriorityStatusID != null) db.AddInParameter(dbCommand, "priorityStatusID ", DbType.Int32, job.PriorityStatusID); else db.AddInParameter(dbCommand, "priorityStatusID ", DbType.Int32);
            if (job.SampleStatusID != null) db.AddInParameter(dbCommand, "sampleStatusID", DbType.Int32, job.SampleStatusID); else db.AddInParameter(dbCommand, "sampleStatusID  ", DbType.Int32);
            if (job.PrebookSummaryOrder != null) db.AddInParameter(dbCommand, "prebookSummaryOrder", DbType.Int32, job.PrebookSummaryOrder); else db.AddInParameter(dbCommand, "prebookSummaryOrder", DbType.Int32);
            // ParentJobID is sent as Int64, the same width as the jobID output. A key that
            // SetNewID copies into one Job can therefore be passed as the parent of another Job
            // without narrowing.
            if (job.ParentJobID != null) db.AddInParameter(dbCommand, "parentJobID", DbType.Int64, job.ParentJobID); else db.AddInParameter(dbCommand, "parentJobID", DbType.Int64);
            if (job.WorkflowID != null) db.AddInParameter(dbCommand, "workflowID", DbType.Int32, job.WorkflowID); else db.AddInParameter(dbCommand, "workflowID", DbType.Int32);
            if (job.JobName != null) db.AddInParameter(dbCommand, "jobName", DbType.String, job.JobName); else db.AddInParameter(dbCommand, "jobName", DbType.String);
            if (job.SiteID != null) db.AddInParameter(dbCommand, "siteID", DbType.Int32, job.SiteID); else db.AddInParameter(dbCommand, "siteID", DbType.Int32);
            if (job.ClientAddressID != null) db.AddInParameter(dbCommand, "ClientAddressID", DbType.Int32, job.ClientAddressID); else db.AddInParameter(dbCommand, "ClientAddressID", DbType.Int32);
            if (job.ContractID != null) db.AddInParameter(dbCommand, "ContractID", DbType.Int32, job.ContractID); else db.AddInParameter(dbCommand, "ContractID", DbType.Int32);
            if (job.GroupCount != null) db.AddInParameter(dbCommand, "GroupCount", DbType.Int32, job.GroupCount); else db.AddInParameter(dbCommand, "GroupCount", DbType.Int32);
            if (job.IsLocked != null) db.AddInParameter(dbCommand, "isLocked", DbType.Boolean, job.IsLocked); else db.AddInParameter(dbCommand, "isLocked", DbType.Boolean);
            if (job.LockedBy != null) db.AddInParameter(dbCommand, "lockedBy", DbType.String, job.LockedBy); else db.AddInParameter(dbCommand, "lockedBy", DbType.String);
            if (job.LockedOn != null) db.AddInParameter(dbCommand, "lockedOn", DbType.DateTime, job.LockedOn); else db.AddInParameter(dbCommand, "lockedOn", DbType.DateTime);
            if (job.SchemeID != null) db.AddInParameter(dbCommand, "SchemeID", DbType.Int32, job.SchemeID); else db.AddInParameter(dbCommand, "SchemeID", DbType.Int32);
            if (job.SamplePrepPcComplete != null) db.AddInParameter(dbCommand, "SamplePrepPcComplete", DbType.Int32, job.SamplePrepPcComplete); else db.AddInParameter(dbCommand, "SamplePrepPcComplete", DbType.Int32);
            // Unlike the neighbouring SamplePrep fields, SamplePrepSizingComplete has no null
            // branch, so its current value is always passed as a Boolean.
            db.AddInParameter(dbCommand, "SamplePrepSizingComplete", DbType.Boolean, job.SamplePrepSizingComplete);
            if (job.SamplePrepSizingPcReport != null) db.AddInParameter(dbCommand, "samplePrepSizingPcReport", DbType.Decimal, job.SamplePrepSizingPcReport); else db.AddInParameter(dbCommand, "samplePrepSizingPcReport", DbType.Decimal);
            if (job.SamplePrepSizeSampleNo != null) db.AddInParameter(dbCommand, "samplePrepSizeSampleNo", DbType.Int64, job.SamplePrepSizeSampleNo); else db.AddInParameter(dbCommand, "samplePrepSizeSampleNo", DbType.Int64);
            if (job.SamplePrepSizeDate != null) db.AddInParameter(dbCommand, "samplePrepSizeDate", DbType.DateTime, job.SamplePrepSizeDate); else db.AddInParameter(dbCommand, "samplePrepSizeDate", DbType.DateTime);
            if (job.DateFinished != null) db.AddInParameter(dbCommand, "dateFinished", DbType.DateTime, job.DateFinished); else db.AddInParameter(dbCommand, "dateFinished", DbType.DateTime);
            if (job.PrepFinishedDate != null) db.AddInParameter(dbCommand, "prepFinishedDate", DbType.DateTime, job.PrepFinishedDate); else db.AddInParameter(dbCommand, "prepFinishedDate", DbType.DateTime);
            if (job.ProductionListPriority != null) db.AddInParameter(dbCommand, "productionListPriority", DbType.Int32, job.ProductionListPriority); else db.AddInParameter(dbCommand, "productionListPriority", DbType.Int32);
            if (job.WebSubmissionID != null) db.AddInParameter(dbCommand, "webSubmissionID", DbType.Int32, job.WebSubmissionID); else db.AddInParameter(dbCommand, "webSubmissionID", DbType.Int32);
            if (job.OriginalDateFinished != null) db.AddInParameter(dbCommand, "originalDateFinished", DbType.DateTime, job.OriginalDateFinished); else db.AddInParameter(dbCommand, "originalDateFinished", DbType.DateTime);
            if (job.BlankAtZero != null) db.AddInParameter(dbCommand, "blankAtZero", DbType.Boolean, job.BlankAtZero); else db.AddInParameter(dbCommand, "blankAtZero", DbType.Boolean);
            if (job.IsBlankFixed != null) db.AddInParameter(dbCommand, "isBlankFixed", DbType.Boolean, job.IsBlankFixed); else db.AddInParameter(dbCommand, "isBlankFixed", DbType.Boolean);
            if (job.BuyerID != null) db.AddInParameter(dbCommand, "buyerID", DbType.Int32, job.BuyerID); else db.AddInParameter(dbCommand, "buyerID", DbType.Int32);
            // Tonnage, lot size and mass values use DbType.Double, while samplePrepSizingPcReport
            // and coreDiameter use DbType.Decimal. The DbType chosen here decides how the provider
            // converts the value, so each one needs to agree with the type of the procedure's
            // parameter.
            if (job.AnalysisTonnage != null) db.AddInParameter(dbCommand, "analysisTonnage", DbType.Double, job.AnalysisTonnage); else db.AddInParameter(dbCommand, "analysisTonnage", DbType.Double);
            if (job.BusinessUnitName != null) db.AddInParameter(dbCommand, "businessUnitName", DbType.String, job.BusinessUnitName); else db.AddInParameter(dbCommand, "businessUnitName", DbType.String);
            if (job.CoalTypeID != null) db.AddInParameter(dbCommand, "coalTypeID", DbType.Int32, job.CoalTypeID); else db.AddInParameter(dbCommand, "coalTypeID", DbType.Int32);
            if (job.CustomerRef != null) db.AddInParameter(dbCommand, "customerRef", DbType.String, job.CustomerRef); else db.AddInParameter(dbCommand, "customerRef", DbType.String);
            if (job.ExportCoalTypeID != null) db.AddInParameter(dbCommand, "exportCoalTypeID", DbType.Int32, job.ExportCoalTypeID); else db.AddInParameter(dbCommand, "exportCoalTypeID", DbType.Int32);
            if (job.LoadingStartDate != null) db.AddInParameter(dbCommand, "loadingStartDate", DbType.DateTime, job.LoadingStartDate); else db.AddInParameter(dbCommand, "loadingStartDate", DbType.DateTime);
            if (job.LoadingFinishDate != null) db.AddInParameter(dbCommand, "loadingFinishDate", DbType.DateTime, job.LoadingFinishDate); else db.AddInParameter(dbCommand, "loadingFinishDate", DbType.DateTime);
            if (job.LoadPortID != null) db.AddInParameter(dbCommand, "loadPortID", DbType.Int32, job.LoadPortID); else db.AddInParameter(dbCommand, "loadPortID", DbType.Int32);
            if (job.LotSize != null) db.AddInParameter(dbCommand, "lotSize", DbType.Double, job.LotSize); else db.AddInParameter(dbCommand, "lotSize", DbType.Double);
            if (job.CompositeMass != null) db.AddInParameter(dbCommand, "compositeMass", DbType.Double, job.CompositeMass); else db.AddInParameter(dbCommand, "compositeMass", DbType.Double);
            if (job.NumberOfLots != null) db.AddInParameter(dbCommand, "numberOfLots", DbType.Int32, job.NumberOfLots); else db.AddInParameter(dbCommand, "numberOfLots", DbType.Int32);
            if (job.BerthID != null) db.AddInParameter(dbCommand, "berthID", DbType.Int32, job.BerthID); else db.AddInParameter(dbCommand, "berthID", DbType.Int32);
            if (job.RemnantTon != null) db.AddInParameter(dbCommand, "remnantTon", DbType.Double, job.RemnantTon); else db.AddInParameter(dbCommand, "remnantTon", DbType.Double);
            if (job.TaskCode != null) db.AddInParameter(dbCommand, "taskCode", DbType.String, job.TaskCode); else db.AddInParameter(dbCommand, "taskCode", DbType.String);
            if (job.TurnAroundTime != null) db.AddInParameter(dbCommand, "turnAroundTime", DbType.Int32, job.TurnAroundTime); else db.AddInParameter(dbCommand, "turnAroundTime", DbType.Int32);
            if (job.VesselName != null) db.AddInParameter(dbCommand, "vesselName", DbType.String, job.VesselName); else db.AddInParameter(dbCommand, "vesselName", DbType.String);
            if (job.VesselTonnage != null) db.AddInParameter(dbCommand, "vesselTonnage", DbType.Double, job.VesselTonnage); else db.AddInParameter(dbCommand, "vesselTonnage", DbType.Double);
            if (job.WorkTypeID != null) db.AddInParameter(dbCommand, "workTypeID", DbType.Int32, job.WorkTypeID); else db.AddInParameter(dbCommand, "workTypeID", DbType.Int32);
            if (job.ZigProductCode != null) db.AddInParameter(dbCommand, "zigProductCode", DbType.String, job.ZigProductCode); else db.AddInParameter(dbCommand, "zigProductCode", DbType.String);
            if (job.ZigContractNo != null) db.AddInParameter(dbCommand, "zigContractNo", DbType.String, job.ZigContractNo); else db.AddInParameter(dbCommand, "zigContractNo", DbType.String);
            if (job.ClientContact != null) db.AddInParameter(dbCommand, "clientContact", DbType.String, job.ClientContact); else db.AddInParameter(dbCommand, "clientContact", DbType.String);
            if (job.CoreDiameter != null) db.AddInParameter(dbCommand, "coreDiameter", DbType.Decimal, job.CoreDiameter); else db.AddInParameter(dbCommand, "coreDiameter", DbType.Decimal);
            // divisionID is the only Int16 parameter. DbType.Int16 covers -32768 to 32767, so a
            // DivisionID must fall in that range to be sent.
            if (job.DivisionID != null) db.AddInParameter(dbCommand, "divisionID", DbType.Int16, job.DivisionID); else db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
            // From assetID through gradeOther, every parameter is added unconditionally with the
            // property's value. No branch adds an empty parameter for these, so the command
            // carries exactly what the Job holds.
            db.AddInParameter(dbCommand, "assetID", DbType.Int32, job.AssetID);
            db.AddInParameter(dbCommand, "terminalID", DbType.Int32, job.TerminalID);
            db.AddInParameter(dbCommand, "ProductID", DbType.Int32, job.ProductID);
            db.AddInParameter(dbCommand, "GradeID", DbType.Int32, job.GradeID);
            db.AddInParameter(dbCommand, "InvoiceValue", DbType.Decimal, job.InvoiceValue);
            db.AddInParameter(dbCommand, "InvoiceCurrencyID", DbType.Int32, job.InvoiceCurrencyID);
            db.AddInParameter(dbCommand, "PROFORMACURRENCYID", DbType.Int32, job.PROFORMACURRENCYID);
            db.AddInParameter(dbCommand, "PROFORMAVALUE", DbType.Decimal, job.PROFORMAVALUE);
            db.AddInParameter(dbCommand, "TargetDate", DbType.DateTime, job.TargetDate);
            db.AddInParameter(dbCommand, "TargetDateApprovedBy", DbType.String, job.TargetDateApprovedBy);
            db.AddInParameter(dbCommand, "TargetDateApprovedOn", DbType.DateTime, job.TargetDateApprovedOn);
            db.AddInParameter(dbCommand, "ExpectedDate", DbType.DateTime, job.ExpectedDate);
            db.AddInParameter(dbCommand, "IsJobHoldingArea", DbType.Boolean, job.IsJobHoldingArea);
            db.AddInParameter(dbCommand, "SourceSystemID", DbType.Int32, job.SourceSystemID);
            db.AddInParameter(dbCommand, "SourceSystemJobName", DbType.String, job.SourceSystemJobName);
            db.AddInParameter(dbCommand, "SourceSystemLastIntegratedOn", DbType.DateTime, job.SourceSystemLastIntegratedOn);
            db.AddInParameter(dbCommand, "requestDate", DbType.DateTime, job.RequestDate);
            db.AddInParameter(dbCommand, "terminalOther", DbType.String, job.TerminalOther);
            db.AddInParameter(dbCommand, "productOther", DbType.String, job.ProductOther);
            db.AddInParameter(dbCommand, "gradeOther", DbType.String, job.GradeOther);
            // jobTemplate goes back to the null-checked pattern used for the optional fields
            // above.
            if (job.JobTemplate != null) db.AddInParameter(dbCommand, "jobTemplate", DbType.String, job.JobTemplate); else db.AddInParameter(dbCommand, "jobTemplate", DbType.String);
            // The command is returned unexecuted, with jobID still holding no result. It gets a
            // value only once the caller runs the command, and SetNewID depends on that step.
            return dbCommand;
        }

        /// <summary>
        /// This is the second half of an insert. After the command from ConstructInsertCommand has
        /// been executed, it copies the key the procedure wrote into jobID onto the Job, so the
        /// in-memory object carries the stored row's ID. It must receive the same command instance
        /// that was executed, because a freshly built command would hold no output value. For
        /// example, if the procedure sets jobID to 1042, GetParameterValue returns 1042 boxed as a
        /// long and job.JobID becomes 1042.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Job job)
        {
            // The unboxing cast needs the stored object to be exactly a long. A DBNull result
            // throws InvalidCastException, and so would a boxed int, so the output parameter must
            // stay Int64 and be set by the procedure.
            long id = ((long)db.GetParameterValue(command, "jobID"));
            // Only JobID changes. No other Job property is refreshed from the database here.
            job.JobID = id;
        }

        #endregion

        #region Implement IDbToBusinessEntityNameMapper

        /// <summary>
        /// Looks up a stored-procedure parameter name and returns the string paired with it in the
        /// switch below. It reads no Job and touches no database. Matching is exact and
        /// case-sensitive, so "clientID" returns "ClientID", but "ClientID" matches no case.
        /// Likewise "siteID" returns "SiteID", and "terminalID" returns "TerminalID".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each case returns at once, so there is no fall-through and the order of the cases
            // has no effect. A parameter added to ConstructInsertCommand needs a matching case
            // here before its name can be resolved.
            switch (dbParameter)
            {
                case "clientID" :
                    return "ClientID";

                case "clientOrderNO" :
                    return "ClientOrderNO";

                case "consignmentNote" :
                    return "ConsignmentNote";

                case "courierID" :
                    return "CourierID";

                case "createdBy" :
                    return "CreatedBy";

                case "createdOn" :
                    return "CreatedOn";

                case "dateReceived" :
                    return "DateReceived";

                case "departmentsID" :
                    return "DepartmentsID";

                case "estimatedDaysToFinish" :
                    return "EstimatedDaysToFinish";

                case "fibrous" :
                    return "Fibrous";

                case "flags" :
                    return "Flags";

                case "jobDescription" :
                    return "JobDescription";

                case "jobPrefix" :
                    return "JobPrefix";

                case "jobSuffix" :
                    return "JobSuffix";

                case "jobTypeID" :
                    return "JobTypeID";

                case "lastUpdatedBy" :
                    return "LastUpdatedBy";

                case "lastUpdatedOn" :
                    return "LastUpdatedOn";

                case "locationID" :
                    return "LocationID";

                case "project" :
                    return "Project";

                case "samplePrepTypeID" :
                    return "SamplePrepTypeID";

                case "sampleTypeID" :
                    return "SampleTypeID";

                case "statusID" :
                    return "StatusID";

                case "targetDaysToFinish" :
                    return "TargetDaysToFinish";

                case "yardLocationID" :
                    return "YardLocationID";

                // The returned string is used exactly as written. Here it is "extraBlankAt", with
                // a lower-case first letter, so any caller comparing the result with a property
                // name must expect that casing. The same applies to blankAtZero, isBlankFixed,
                // dateFinished, prepFinishedDate and several later entries.
                case "extraBlankAt":
                    return "extraBlankAt";

                case "blankAtZero":
                    return "blankAtZero"; 

                case "isBlankFixed":
                    return "isBlankFixed";

                // "cyclesize" and the later "cycleSize" differ only in case, so they are separate
                // cases that return "Cyclesize" and "CycleSize". Both names can come from the
                // command: it adds cyclesize when CycleSize is set and cycleSize when it is null.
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

                case "numberInRanges" :
                    return "NumberInRanges";

                case "incrementBetween" :
                    return "IncrementBetween";

                case "prebookSummaryOrder" :
                    return "PrebookSummaryOrder";

                case "priorityStatusID":
                    return "PriorityStatusID";

                case "sampleStatusID":
                    return "SampleStatusID";

                case "parentJobID" :
                    return "ParentJobID";

                case "workflowID" :
                    return "WorkflowID";

                case "jobName" :
                    return "JobName";

                case "ClientAddressID" :
                    return "ClientAddressID";

                case "ContractID" :
                    return "ContractID";

                case "siteID" :
                    return "SiteID";

                case "GroupCount" :
                    return "GroupCount";

                case "isLocked" :
                    return "IsLocked";
                    
                case "lockedBy" :
                    return "LockedBy";

                case "lockedOn" :
                    return "LockedOn";

                case "SchemeID" :
                    return "SchemeID";

                case "dateFinished":
                    return "dateFinished";

                case "prepFinishedDate":
                    return "prepFinishedDate";

                case "productionListPriority" :
                    return "ProductionListPriority";

                case "webSubmissionID" :
                    return "WebSubmissionID";

                case "originalDateFinished" :
                    return "originalDateFinished";

                // Several parameters map to a name without the ID or Name ending. buyerID gives
                // "buyer", businessUnitName gives "businessUnit", coalTypeID gives "coalType",
                // exportCoalTypeID gives "exportCoalType", loadPortID gives "loadPort", berthID
                // gives "berth" and workTypeID gives "workType".
                case "buyerID" :
                    return "buyer";

                case "analysisTonnage" :
                    return "analysisTonnage";

                case "businessUnitName" :
                    return "businessUnit";

                case "coalTypeID" :
                    return "coalType";

                case "customerRef" :
                    return "customerRef";

                case "exportCoalTypeID" :
                    return "exportCoalType";

                case "loadingStartDate" :
                    return "loadingStartDate";

                case "loadingFinishDate" :
                    return "loadingFinishDate";

                case "loadPortID" :
                    return "loadPort";

                case "lotSize" :
                    return "lotSize";

                case "compositeMass" :
                    return "compositeMass";

                case "numberOfLots" :
                    return "numberOfLots";

                case "berthID" :
                    return "berth";

                case "remnantTon" :
                    return "remnantTon";

                case "taskCode" :
                    return "taskCode";

                case "turnAroundTime" :
                    return "turnAroundTime";

                case "vesselName" :
                    return "vesselName";

                case "vesselTonnage" :
                    return "vesselTonnage";

                case "workTypeID" :
                    return "workType";

                case "zigProductCode" :
                    return "zigProductCode";

                case "zigContractNo" :
                    return "zigContractNo";

                case "clientContact" :
                    return "clientContact";

                case "coreDiameter" :
                    return "coreDiameter";

                case "divisionID" :
                    return "divisionID";

                case "assetID":
                    return "AssetID";

                case "terminalID" :
                    return "TerminalID";

                case "jobTemplate" :
                    return "JobTemplate";

                // This is the counterpart of the "cyclesize" case above. Only this exact casing
                // returns "CycleSize".
                case "cycleSize" :
                    return "CycleSize";

                case "SamplePrepPcComplete" :
                    return "SamplePrepPcComplete";

                case "SamplePrepSizingComplete" :
                    return "SamplePrepSizingComplete";

                case "samplePrepSizingPcReport" :
                    return "SamplePrepSizingPcReport";

                case "samplePrepSizeSampleNo" :
                    return "SamplePrepSizeSampleNo";

                case "samplePrepSizeDate" :
                    return "SamplePrepSizeDate";

                case "ProductID" :
                    return "ProductID";

                case "GradeID" :
                    return "GradeID";

                case "InvoiceValue" :
                    return "InvoiceValue";

                case "InvoiceCurrencyID" :
                    return "InvoiceCurrencyID";

                case "PROFORMACURRENCYID" :
                    return "PROFORMACURRENCYID";

                case "PROFORMAVALUE" :
                    return "PROFORMAVALUE";

                case "TargetDate" :
                    return "TargetDate";

                case "TargetDateApprovedBy" :
                    return "TargetDateApprovedBy";

                case "TargetDateApprovedOn" :
                    return "TargetDateApprovedOn";

                case "ExpectedDate" :
                    return "ExpectedDate";

                case "IsJobHoldingArea" :
                    return "IsJobHoldingArea";

                case "SourceSystemID" :
                    return "SourceSystemID";

                case "SourceSystemJobName" :
                    return "SourceSystemJobName";

                case "SourceSystemLastIntegratedOn" :
                    return "SourceSystemLastIntegratedOn";

                case "requestDate" :
                    return "RequestDate";

                case "terminalOther" :
                    return "TerminalOther";

                case "productOther" :
                    return "ProductOther";

                case "gradeOther" :
                    return "GradeOther";

                // Any name not listed lands here, and the exception's message is the unmatched
                // name itself. The output parameter "jobID" has no case, so passing it ends here,
                // as does a differently cased name such as "ClientID".
                default:
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
