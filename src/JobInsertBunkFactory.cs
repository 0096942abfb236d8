/*
 * Builds the insert command for the InsertJobBunk stored procedure from a Job, reads the new job
 * ID back after the command has run, and maps parameter names to names on the Job side.
 * ConstructInsertCommand binds one output parameter for the ID and one input parameter per Job
 * field. It also adds values drawn from the optional JobLocation, JobVerifuel and JobTank parts,
 * plus a bit mask saying which of two parts are present. The caller has to execute that command
 * before calling SetNewID, which reads the output value from the same command object. The factory
 * keeps no fields, so nothing carries over between jobs.
 */
using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobInsertBunkFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Job>
    {
        #region IInsertFactory<Job> Members

        /// <summary>
        /// Nothing here checks the Job's values. Each property is bound as it stands, and the
        /// declared DbType tells the provider how to send it.
        /// </summary>
        public DbCommand ConstructInsertCommand(Database db, Job job)
        { 
            DbCommand _Command = db.GetStoredProcCommand("InsertJobBunk");

            // The new ID comes back through this output parameter. Its size of 8 is the byte width
            // of a 64-bit integer, and SetNewID reads it by the same name, jobID, so the two names
            // must stay in step.
            db.AddOutParameter(_Command, "jobID", DbType.Int64, 8);
			db.AddInParameter(_Command, "clientID", DbType.Int32, job.ClientID);
			db.AddInParameter(_Command, "clientOrderNO", DbType.String, job.ClientOrderNO);
			db.AddInParameter(_Command, "consignmentNote", DbType.String, job.ConsignmentNote);
			db.AddInParameter(_Command, "courierID", DbType.Int32, job.CourierID);
			db.AddInParameter(_Command, "createdBy", DbType.String, job.CreatedBy);
			db.AddInParameter(_Command, "createdOn", DbType.DateTime, job.CreatedOn);
			db.AddInParameter(_Command, "dateReceived", DbType.DateTime, job.DateReceived);
			db.AddInParameter(_Command, "departmentsID", DbType.Int32, job.DepartmentsID);
			db.AddInParameter(_Command, "estimatedDaysToFinish", DbType.Int32, job.EstimatedDaysToFinish);
			db.AddInParameter(_Command, "fibrous", DbType.Boolean, job.Fibrous);
			db.AddInParameter(_Command, "flags", DbType.Int32, job.Flags);
			db.AddInParameter(_Command, "jobDescription", DbType.String, job.JobDescription);
			db.AddInParameter(_Command, "jobPrefix", DbType.String, job.JobPrefix);
			db.AddInParameter(_Command, "jobSuffix", DbType.String, job.JobSuffix);
			db.AddInParameter(_Command, "jobTypeID", DbType.Int32, job.JobTypeID);
			db.AddInParameter(_Command, "lastUpdatedBy", DbType.String, job.LastUpdatedBy);
			db.AddInParameter(_Command, "lastUpdatedOn", DbType.DateTime, job.LastUpdatedOn);
			db.AddInParameter(_Command, "locationID", DbType.Int32, job.LocationID);
			db.AddInParameter(_Command, "project", DbType.String, job.Project);
			db.AddInParameter(_Command, "samplePrepTypeID", DbType.Int32, job.SamplePrepTypeID);
			db.AddInParameter(_Command, "sampleTypeID", DbType.Int32, job.SampleTypeID);
			db.AddInParameter(_Command, "statusID", DbType.Int32, job.StatusID);
			db.AddInParameter(_Command, "targetDaysToFinish", DbType.Int32, job.TargetDaysToFinish);
			db.AddInParameter(_Command, "yardLocationID", DbType.Int32, job.YardLocationID);
			db.AddInParameter(_Command, "extraBlankAt", DbType.Int32, job.ExtraBlankAt);
			db.AddInParameter(_Command, "cyclesize", DbType.Int32, job.CycleSize);
			db.AddInParameter(_Command, "fixedStandardAt", DbType.Int32, job.FixedStandardAt);
			db.AddInParameter(_Command, "randomStandardPerCycle", DbType.Int32, job.RandomStandardPerCycle);
			db.AddInParameter(_Command, "fixedDuplicateAt", DbType.Int32, job.FixedDuplicateAt);
			db.AddInParameter(_Command, "randomDuplicatePerCycle", DbType.Int32, job.RandomDuplicatePerCycle);
			db.AddInParameter(_Command, "randomSplitPerCycle", DbType.Int32, job.RandomSplitPerCycle);
			db.AddInParameter(_Command, "numberInRanges", DbType.Int32, job.NumberInRanges);
			db.AddInParameter(_Command, "incrementBetween", DbType.Int32, job.IncrementBetween);
			db.AddInParameter(_Command, "priorityStatusID ", DbType.Int32, job.PriorityStatusID);
			db.AddInParameter(_Command, "sampleStatusID", DbType.Int32, job.SampleStatusID);
			db.AddInParameter(_Command, "prebookSummaryOrder", DbType.Int32, job.PrebookSummaryOrder);
			db.AddInParameter(_Command, "parentJobID", DbType.Int64, job.ParentJobID);
			db.AddInParameter(_Command, "workflowID", DbType.Int32, job.WorkflowID);
			db.AddInParameter(_Command, "jobName", DbType.String, job.JobName);
			db.AddInParameter(_Command, "siteID", DbType.Int32, job.SiteID);
			// ClientAddressID, ContractID, GroupCount and SchemeID start with a capital letter
			// here, and the mapper below matches these exact spellings.
			db.AddInParameter(_Command, "ClientAddressID", DbType.Int32, job.ClientAddressID);			
			db.AddInParameter(_Command, "ContractID", DbType.Int32, job.ContractID);
			db.AddInParameter(_Command, "GroupCount", DbType.Int32, job.GroupCount);
			db.AddInParameter(_Command, "isLocked", DbType.Boolean, job.IsLocked);
			db.AddInParameter(_Command, "lockedBy", DbType.String, job.LockedBy);
			db.AddInParameter(_Command, "lockedOn", DbType.DateTime, job.LockedOn);
			db.AddInParameter(_Command, "SchemeID", DbType.Int32, job.SchemeID);
			db.AddInParameter(_Command, "SamplePrepPcComplete", DbType.Int32, job.SamplePrepPcComplete);
			db.AddInParameter(_Command, "SamplePrepSizingComplete", DbType.Boolean, job.SamplePrepSizingComplete);			
			db.AddInParameter(_Command, "samplePrepSizingPcReport", DbType.Decimal, job.SamplePrepSizingPcReport);
			db.AddInParameter(_Command, "samplePrepSizeSampleNo", DbType.Int64, job.SamplePrepSizeSampleNo);
			db.AddInParameter(_Command, "samplePrepSizeDate", DbType.DateTime, job.SamplePrepSizeDate);
			db.AddInParameter(_Command, "dateFinished", DbType.DateTime, job.DateFinished);
			db.AddInParameter(_Command, "prepFinishedDate", DbType.DateTime, job.PrepFinishedDate);
			db.AddInParameter(_Command, "productionListPriority", DbType.Int32, job.ProductionListPriority);
			db.AddInParameter(_Command, "webSubmissionID", DbType.Int32, job.WebSubmissionID);
			db.AddInParameter(_Command, "originalDateFinished", DbType.DateTime, job.OriginalDateFinished);
			db.AddInParameter(_Command, "blankAtZero", DbType.Boolean, job.BlankAtZero);
			db.AddInParameter(_Command, "isBlankFixed", DbType.Boolean, job.IsBlankFixed);
			db.AddInParameter(_Command, "buyerID", DbType.Int32, job.BuyerID);
			db.AddInParameter(_Command, "analysisTonnage", DbType.Double, job.AnalysisTonnage);
			db.AddInParameter(_Command, "businessUnitName", DbType.String, job.BusinessUnitName);
			db.AddInParameter(_Command, "coalTypeID", DbType.Int32, job.CoalTypeID);
			db.AddInParameter(_Command, "customerRef", DbType.String, job.CustomerRef);
			db.AddInParameter(_Command, "exportCoalTypeID", DbType.Int32, job.ExportCoalTypeID);
			db.AddInParameter(_Command, "loadingStartDate", DbType.DateTime, job.LoadingStartDate);
			db.AddInParameter(_Command, "loadingFinishDate", DbType.DateTime, job.LoadingFinishDate);
			db.AddInParameter(_Command, "loadPortID", DbType.Int32, job.LoadPortID);
			db.AddInParameter(_Command, "lotSize", DbType.Double, job.LotSize);
			db.AddInParameter(_Command, "compositeMass", DbType.Double, job.CompositeMass);
			db.AddInParameter(_Command, "numberOfLots", DbType.Int32, job.NumberOfLots);
			db.AddInParameter(_Command, "berthID", DbType.Int32, job.BerthID);
			db.AddInParameter(_Command, "remnantTon", DbType.Double, job.RemnantTon);
			db.AddInParameter(_Command, "taskCode", DbType.String, job.TaskCode);
			db.AddInParameter(_Command, "turnAroundTime", DbType.Int32, job.TurnAroundTime);
			db.AddInParameter(_Command, "vesselName", DbType.String, job.VesselName);
			db.AddInParameter(_Command, "vesselTonnage", DbType.Double, job.VesselTonnage);
			db.AddInParameter(_Command, "workTypeID", DbType.Int32, job.WorkTypeID);
			db.AddInParameter(_Command, "zigProductCode", DbType.String, job.ZigProductCode);
			db.AddInParameter(_Command, "zigContractNo", DbType.String, job.ZigContractNo);
			db.AddInParameter(_Command, "clientContact", DbType.String, job.ClientContact);
			db.AddInParameter(_Command, "coreDiameter", DbType.Decimal, job.CoreDiameter);
			// divisionID is bound as a 16-bit integer, narrower than every other ID parameter in
			// this command.
			db.AddInParameter(_Command, "divisionID", DbType.Int16, job.DivisionID);
			db.AddInParameter(_Command, "assetID", DbType.Int32, job.AssetID);
			db.AddInParameter(_Command, "terminalID", DbType.Int32, job.TerminalID);
			// The null-conditional reads let a Job without JobLocation, JobVerifuel or JobTank
			// still bind these five parameters, each with a null value, so the parameter list is
			// the same for every job.
			db.AddInParameter(_Command, "JobLocation_Type", DbType.String, job.JobLocation?.Type);
			// The JobVerifuel property GradeID is sent under the parameter name
			// JobVerifuel_ProductGradeID.
			db.AddInParameter(_Command, "JobVerifuel_ProductGradeID", DbType.Int32, job.JobVerifuel?.GradeID);
			db.AddInParameter(_Command, "JobVerifuel_BunkerDate", DbType.DateTime, job.JobVerifuel?.BunkerDate);
			db.AddInParameter(_Command, "JobVerifuel_DensityType", DbType.String, job.JobVerifuel?.DensityType);
			// TankID is bound as a string, not an integer.
			db.AddInParameter(_Command, "JobTank_TankID", DbType.String, job.JobTank?.TankID);

			// operationControl records which optional parts the Job carries, regardless of their
			// field values: 0x01 for JobVerifuel and 0x02 for JobTank. For example, a Job with
			// both gives 1 | 2 = 3, one with only JobTank gives 2, and one with neither gives 0. A
			// JobVerifuel whose GradeID is null still sets 0x01, which the null parameters above
			// cannot show on their own.
			int operationControl = 0;
			if (job.JobVerifuel != null)
				operationControl |= 0x01;
			if (job.JobTank != null)
				operationControl |= 0x02;
			db.AddInParameter(_Command, "operationControl", DbType.Int32, operationControl);

			// jobTemplate is bound last, after operationControl, and, like operationControl, it
			// has no case in the mapper below.
			db.AddInParameter(_Command, "jobTemplate", DbType.String, job.JobTemplate);	

			return _Command;
        }

        /// <summary>
        /// Must run after the command built above has executed, on that same command object, since
        /// the jobID output parameter holds the new ID only once the procedure has set it. The
        /// unboxing cast to long throws if the value is DBNull or of another boxed type, such as an
        /// Int32. On success the ID is written back into the Job passed in.
        /// </summary>
        public void SetNewID(Database db, DbCommand command, Job job)
        {
            var jobID = (long) db.GetParameterValue(command, "jobID"); 
            job.JobID = jobID;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps each input parameter name to a name on the Job side. The switch compares strings
        /// exactly, case included, so lookups must use the spellings given to AddInParameter above.
        /// The returned names do not follow one pattern: many capitalise the first letter, as
        /// clientID gives ClientID, while others come back unchanged or shortened.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			switch (dbParameter)
			{
				case "clientID":
					{
						return "ClientID";
					}
				case "clientOrderNO":
					{
						return "ClientOrderNO";
					}
				case "consignmentNote":
					{
						return "ConsignmentNote";
					}
				case "courierID":
					{
						return "CourierID";
					}
				case "createdBy":
					{
						return "CreatedBy";
					}
				case "createdOn":
					{
						return "CreatedOn";
					}
				case "dateReceived":
					{
						return "DateReceived";
					}
				case "departmentsID":
					{
						return "DepartmentsID";
					}
				case "estimatedDaysToFinish":
					{
						return "EstimatedDaysToFinish";
					}
				case "fibrous":
					{
						return "Fibrous";
					}
				case "flags":
					{
						return "Flags";
					}
				case "jobDescription":
					{
						return "JobDescription";
					}
				case "jobPrefix":
					{
						return "JobPrefix";
					}
				case "jobSuffix":
					{
						return "JobSuffix";
					}
				case "jobTypeID":
					{
						return "JobTypeID";
					}
				case "lastUpdatedBy":
					{
						return "LastUpdatedBy";
					}
				case "lastUpdatedOn":
					{
						return "LastUpdatedOn";
					}
				case "locationID":
					{
						return "LocationID";
					}
				case "project":
					{
						return "Project";
					}
				case "samplePrepTypeID":
					{
						return "SamplePrepTypeID";
					}
				case "sampleTypeID":
					{
						return "SampleTypeID";
					}
				case "statusID":
					{
						return "StatusID";
					}
				case "targetDaysToFinish":
					{
						return "TargetDaysToFinish";
					}
				case "yardLocationID":
					{
						return "YardLocationID";
					}
				// These three cases return the parameter's own lowercase name rather than a
				// capitalised one.
				case "extraBlankAt":
					{
						return "extraBlankAt";
					}
				case "blankAtZero":
					{
						return "blankAtZero";
					}
				case "isBlankFixed":
					{
						return "isBlankFixed";
					}
				// The key must be all lowercase to match the cyclesize parameter bound above, and
				// it maps to Cyclesize.
				case "cyclesize":
					{
						return "Cyclesize";
					}
				case "fixedStandardAt":
					{
						return "FixedStandardAt";
					}
				case "randomStandardPerCycle":
					{
						return "RandomStandardPerCycle";
					}
				case "fixedDuplicateAt":
					{
						return "FixedDuplicateAt";
					}
				case "randomDuplicatePerCycle":
					{
						return "RandomDuplicatePerCycle";
					}
				case "randomSplitPerCycle":
					{
						return "RandomSplitPerCycle";
					}
				case "numberInRanges":
					{
						return "NumberInRanges";
					}
				case "incrementBetween":
					{
						return "IncrementBetween";
					}
				case "prebookSummaryOrder":
					{
						return "PrebookSummaryOrder";
					}
				case "priorityStatusID":
					{
						return "PriorityStatusID";
					}
				case "sampleStatusID":
					{
						return "SampleStatusID";
					}
				case "parentJobID":
					{
						return "ParentJobID";
					}
				case "workflowID":
					{
						return "WorkflowID";
					}
				case "jobName":
					{
						return "JobName";
					}
				case "ClientAddressID":
					{
						return "ClientAddressID";
					}
				case "ContractID":
					{
						return "ContractID";
					}
				case "siteID":
					{
						return "SiteID";
					}
				case "GroupCount":
					{
						return "GroupCount";
					}
				case "isLocked":
					{
						return "IsLocked";
					}
				case "lockedBy":
					{
						return "LockedBy";
					}
				case "lockedOn":
					{
						return "LockedOn";
					}
				case "SchemeID":
					{
						return "SchemeID";
					}
				// dateFinished and prepFinishedDate also come back unchanged, in lowercase.
				case "dateFinished":
					{
						return "dateFinished";
					}
				case "prepFinishedDate":
					{
						return "prepFinishedDate";
					}
				case "productionListPriority":
					{
						return "ProductionListPriority";
					}
				case "webSubmissionID":
					{
						return "WebSubmissionID";
					}
				// Names that match no key reach the default and throw.
				case "originalDateFinished":
					{
						return "originalDateFinished";
					}
				// From here on, most cases return lowercase-first names. buyerID, coalTypeID,
				// exportCoalTypeID, loadPortID, berthID and workTypeID drop the ID suffix, and
				// businessUnitName drops Name, so buyerID gives buyer and businessUnitName gives
				// businessUnit.
				case "buyerID":
					{
						return "buyer";
					}
				case "analysisTonnage":
					{
						return "analysisTonnage";
					}
				case "businessUnitName":
					{
						return "businessUnit";
					}
				case "coalTypeID":
					{
						return "coalType";
					}
				case "customerRef":
					{
						return "customerRef";
					}
				case "exportCoalTypeID":
					{
						return "exportCoalType";
					}
				case "loadingStartDate":
					{
						return "loadingStartDate";
					}
				case "loadingFinishDate":
					{
						return "loadingFinishDate";
					}
				case "loadPortID":
					{
						return "loadPort";
					}
				case "lotSize":
					{
						return "lotSize";
					}
				case "compositeMass":
					{
						return "compositeMass";
					}
				case "numberOfLots":
					{
						return "numberOfLots";
					}
				case "berthID":
					{
						return "berth";
					}
				case "remnantTon":
					{
						return "remnantTon";
					}
				case "taskCode":
					{
						return "taskCode";
					}
				case "turnAroundTime":
					{
						return "turnAroundTime";
					}
				case "vesselName":
					{
						return "vesselName";
					}
				case "vesselTonnage":
					{
						return "vesselTonnage";
					}
				case "workTypeID":
					{
						return "workType";
					}
				case "zigProductCode":
					{
						return "zigProductCode";
					}
				case "zigContractNo":
					{
						return "zigContractNo";
					}
				case "clientContact":
					{
						return "clientContact";
					}
				case "coreDiameter":
					{
						return "coreDiameter";
					}
				// divisionID keeps both its suffix and its lowercase spelling, unlike the
				// shortened ID cases above it.
				case "divisionID":
					{
						return "divisionID";
					}
				// assetID and terminalID return capitalised names again: AssetID and TerminalID.
				case "assetID":
					{
						return "AssetID";
					}
				case "terminalID":
					{
						return "TerminalID";
					}
				// The ArgumentException carries the name as its message only, with no parameter
				// name set. Bound names with no case, such as operationControl, jobTemplate,
				// SamplePrepPcComplete and the JobVerifuel_ ones, end up here.
				default:
					{
						throw new ArgumentException(dbParameter);
					}
			}
        }

        #endregion                
    }
}
