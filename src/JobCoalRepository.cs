/*
 * Provides job data access over the generic Repository<Job> base, with one public method per
 * stored-procedure operation. Each method pairs a selection, insert, update or delete factory
 * with, for reads, a row factory and an identity object that holds its arguments, then passes them
 * to a base helper such as Find, FindOne, Add, Save or Remove. Each method catches only
 * SqlException and passes it to HandleSqlException, with its factory acting as the name mapper;
 * HandleSqlException rethrows it as a repository exception. Optional DbTransaction arguments let
 * Add, Save and GetJobCoalByJobID run inside a caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The class is sealed and declares no fields; connection settings live in the base repository,
    /// which the constructor configures.
    /// </summary>
    public sealed class JobCoalRepository : Repository<Job>
    {
        /// <summary>
        /// databaseName goes unchanged to the base constructor, which uses it to choose the
        /// database.
        /// </summary>
        public JobCoalRepository(string databaseName) : base(databaseName)
        {
        }

        /// <summary>
        /// GetAllFromJob : GetAllFromJob
        /// </summary>
  		public List<Job> GetAllFromJob()
		{
			// The factory is created before the try so that the catch block can pass it to
			// HandleSqlException as the name mapper; every method here follows this pattern.
			ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromJobSelectionFactory();
			
			try
			{
                // NullableIdentity carries no arguments; it only fills the identity slot of the
                // generic Find.
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromJobFactory(), nullableIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Job>();
        }

        /// <summary>
        /// GetJobCoalByJobID : GetJobCoalByJobID
        /// </summary>		
        public Job GetJobCoalByJobID(long jobIDField,DbTransaction dbTransaction=null)
        {
            ISelectionFactory<long> selectionFactory = new GetJobByJobIDSelectionFactory();

            try
            {
                // dbTransaction defaults to null and is passed through, so the read joins a
                // caller's transaction when one is supplied.
                return FindOne(selectionFactory, new GetJobByJobIDFactory(), jobIDField, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new JobMinerals();
        }

        /// <summary>
        /// GetJobSummaryByStatus : GetJobSummaryByStatus
        /// </summary>		
        public List<Job> GetJobSummaryByStatus(int statusID, int? clientID, string priority, int? locationID)
        {
            ISelectionFactory<GetJobSummaryByStatusIdentity> selectionFactory = new GetJobSummaryByStatusSelectionFactory();

            try
            {
                // clientID and locationID may be null, and priority may be null; the identity
                // carries them to the selection factory as given.
                GetJobSummaryByStatusIdentity getJobSummaryByStatusIdentity = new GetJobSummaryByStatusIdentity(statusID, clientID, priority, locationID);
                return Find(selectionFactory, new GetJobSummaryByStatusFactory(), getJobSummaryByStatusIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Job>();
        }

		/// <summary>
		/// Reads one job with its detail through a command that also receives the lock flag, lock
		/// owner, lock time and audit text, so reading the job and sending the lock request happen
		/// in a single database call.
		/// </summary>
		public Job GetAndLockJobWithDetail(long jobID, bool tobeLocked, string LockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID)
		{
			ISelectionFactory<GetAndLockJobWithDetailIdentity> selectionFactory = new GetAndLockJobWithDetailSelectionFactory();

			try
			{
				GetAndLockJobWithDetailIdentity getJobSummaryByStatusIdentity = new GetAndLockJobWithDetailIdentity(jobID, tobeLocked, LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);
				// Only the first row is used, and any further rows are dropped. An empty result
				// throws ArgumentOutOfRangeException, which the SqlException catch does not
				// handle.
				return Find(selectionFactory, new GetAndLockJobWithDetailFactory(), getJobSummaryByStatusIdentity)[0];
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new Job();
		}

        /// <summary>
        /// GetJobByJobTypeIDAndByLocationIDAndByStatusID : GetJobByJobTypeIDAndByLocationIDAndByStatusID
        /// </summary>		
        public Job GetJobByJobTypeIDAndByLocationIDAndByStatusID(int jobTypeIDField, int locationIDField, int statusIDField)
        {
            ISelectionFactory<GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity> selectionFactory = new GetJobByJobTypeIDAndByLocationIDAndByStatusIDSelectionFactory();

            try
            {
                GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity getJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity = new GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity(jobTypeIDField, locationIDField, statusIDField);
                // This FindOne call takes no transaction argument, unlike the one in
                // GetJobCoalByJobID.
                return FindOne(selectionFactory, new GetJobByJobTypeIDAndByLocationIDAndByStatusIDFactory(), getJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new Job();
        }

        /// <summary>
        /// GetJobCoalSearch : GetJobCoalSearch
        /// </summary>
        public List<Job> GetJobCoalSearch(bool? numberInRanges, bool? fibrous, long? jobID, long? parentJobID, int? courierID, int? departmentsID, int? estimatedDaysToFinish, int? flags, int? flagsOperator, int? jobTypeID, int? locationID, int? samplePrepTypeID, int? sampleTypeID, int? statusID, string multipleStatusIDs, int? targetDaysToFinish, int? yardLocationID, int? extraBlankAt, int? cycleSize, int? fixedStandardAt, int? randomStandardPerCycle, int? fixedDuplicateAt, int? randomDuplicatePerCycle, int? randomSplitPerCycle, int? incrementBetween, int? addressID, int? addressFlags, int? addressFlagsOperator, int? clientID, int? clientZigNo, int? currentPage, int? pageSize, string clientOrderNO, string clientName, string jobDescription, string jobPrefix, string jobSuffix, string project, string addressLine1, string addressLine2, string addressLine3, string city, string state, string postalCode, string consignmentNote, DateTime? createdOnStart, DateTime? createdOnEnd, DateTime? dateReceivedStart, DateTime? dateReceivedEnd, DateTime? dateFinishedStart, DateTime? dateFinishedEnd, string sortBy, string jobName, string lockedBy, int? jobTypeIDOperator, int? worktypeID, int? coaltypeID, string taskCode, short? divisionID)
        {
            // The selection factory chosen here decides which procedure runs and which identity
            // fields become parameters; rows are mapped by GetJobSearchFactory.
            ISelectionFactory<GetJobSearchIdentity> selectionFactory = new GetJobMineralsSearchSelectionFactory();

            try
            {
                // Arguments reach the identity by position, so a new parameter must go where the
                // identity constructor expects it; multipleStatusIDs sits between statusID and
                // targetDaysToFinish.
                GetJobSearchIdentity getJobSearchIdentity = new GetJobSearchIdentity(numberInRanges, fibrous, jobID, parentJobID, courierID, departmentsID, estimatedDaysToFinish, flags, flagsOperator, jobTypeID, locationID, samplePrepTypeID, sampleTypeID, statusID, multipleStatusIDs, targetDaysToFinish, yardLocationID, extraBlankAt, cycleSize, fixedStandardAt, randomStandardPerCycle, fixedDuplicateAt, randomDuplicatePerCycle, randomSplitPerCycle, incrementBetween, addressID, addressFlags, addressFlagsOperator, clientID, clientZigNo, currentPage, pageSize, clientOrderNO, clientName, jobDescription, jobPrefix, jobSuffix, project, addressLine1, addressLine2, addressLine3, city, state, postalCode, consignmentNote, createdOnStart, createdOnEnd, dateReceivedStart, dateReceivedEnd, dateFinishedStart, dateFinishedEnd, sortBy, jobName, lockedBy, jobTypeIDOperator, worktypeID, coaltypeID, taskCode, divisionID);
                return Find(selectionFactory, new GetJobSearchFactory(), getJobSearchIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Job>();
        }

        /// <summary>
        /// Add
        /// </summary>
        public void Add(Job job, DbTransaction dbTransaction = null)
        {
            JobInsertFactory jobInsertFactory = new JobInsertFactory();

			try
            {
				// Calls the base Add overload that takes the insert factory; the compiler picks
				// the overload from the argument types.
				Add(jobInsertFactory, job, dbTransaction);
            }
            catch (SqlException ex)
            {
                // The insert factory doubles as the name mapper, so a validation error is reported
                // against a Job property name.
                HandleSqlException(ex, jobInsertFactory);
            }
        }

        /// <summary>
        /// Remove : Remove
        /// </summary>
        public void Remove(long jobID)
        {
            IDeleteFactory<long> jobDeleteFactory = new JobDeleteFactory();
			
			try
            {
				// The base Remove receives the job ID as the delete identity.
				Remove(jobDeleteFactory, jobID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, jobDeleteFactory);
            }
		}

        public void Save(Job job, DbTransaction dbTransaction = null)
        {
            JobUpdateFactory jobUpdateFactory = new JobUpdateFactory();
			
			try
			{
                // A concurrency-state error raised by the update procedure returns to the caller
                // as ConcurrencyViolationException through HandleSqlException.
                Save(jobUpdateFactory, job, dbTransaction);
			}
			catch (SqlException ex)
			{
                HandleSqlException(ex, jobUpdateFactory);
			}
		}

		/// <summary>
		/// UpdateJobPreBookOrder : UpdateJobPreBookOrder
		/// </summary>
		public void UpdateJobPreBookOrder(string jobXML)
		{
			JobUpdateXMLFactory jobUpdateXMLFactory = new JobUpdateXMLFactory();

			try
			{
				// The update goes through the base Remove helper, with the XML string as the
				// factory's identity.
				Remove(jobUpdateXMLFactory, jobXML);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, jobUpdateXMLFactory);
			}
		}


        /// <summary>
		/// UpdateJobPrepOrder : UpdateJobPrepOrder
		/// </summary>
		public void UpdateJobPrepOrder(string jobXML, int priorityID)
		{
			JobUpdatePrepOrderFactory jobUpdateXMLFactory = new JobUpdatePrepOrderFactory();

			try
			{
                // Both fields are set after construction and reach the factory together as one
                // identity.
                JobUpdatePrepOrderIdentity jobUpdateXMLIdentity = new JobUpdatePrepOrderIdentity();
                jobUpdateXMLIdentity.jobXML = jobXML;
                jobUpdateXMLIdentity.priorityID = priorityID;

                Remove(jobUpdateXMLFactory, jobUpdateXMLIdentity);

			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, jobUpdateXMLFactory);
			}
		}        

        /// <summary>
		/// UpdateJobTFDEFD : UpdateJobTFDEFD
		/// </summary>
		public void UpdateJobTFDEFD(long jobID, int locationID, int clientID, int? clientAddressID, int? siteID, int? targetDaysToFinish, int? estimatedDaysToFinish, int? productionListPriority, DateTime? dateReceived)
		{
			JobUpdateTFDEFDFactory jobUpdateXMLFactory = new JobUpdateTFDEFDFactory();

			try
			{
                JobUpdateTFDEFDIdentity jobUpdateXMLIdentity = new JobUpdateTFDEFDIdentity(jobID, locationID, clientID, clientAddressID, siteID, targetDaysToFinish, estimatedDaysToFinish, productionListPriority, dateReceived);
				// Like the other XML updates, this write goes through Remove, here with a
				// composite identity built from the job's location, client and timing fields.
				Remove(jobUpdateXMLFactory, jobUpdateXMLIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, jobUpdateXMLFactory);
			}
		}

        /// <summary>
		/// GetManyJobByLocationAndStatusID : GetManyJobByLocationAndStatusID
		/// </summary>
		public List<Job> GetManyJobByLocationAndStatusID(int locationID, int statusID)
		{
			ISelectionFactory<Tuple<int, int>> selectionFactory = new GetManyJobByLocationIDAndStatusIDSelectionFactory();
			try
			{
				// Item1 holds locationID and Item2 holds statusID; the selection factory has to
				// read them in that order.
				Tuple<int, int> getManyJobByLocationIDAndStatusIDIdentity = new Tuple<int, int>(locationID, statusID);
				// The multi-job lookups map their rows with GetJobByJobIDFactory, the same row
				// factory used for the single-job read.
				return Find(selectionFactory, new GetJobByJobIDFactory(), getManyJobByLocationIDAndStatusIDIdentity);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<Job>();
		}

        /// <summary>
		/// GetManyJobByJobName : GetManyJobByJobName
		/// </summary>
		public List<Job> GetManyJobByJobName(string jobName)
        {
            ISelectionFactory<string> selectionFactory = new GetManyJobByJobNameSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetJobByJobIDFactory(), jobName);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Job>();
        }

		/// <summary>
		/// GetManyJobByJobID : GetManyJobByJobID
		/// </summary>
		public List<Job> GetManyJobByJobID(string jobIDs)
		{
			ISelectionFactory<string> selectionFactory = new GetManyJobByJobIDSelectionFactory();
			try
			{
				// jobIDs is a single string holding several identifiers; its format is whatever
				// the selection factory passes to the database.
				return Find(selectionFactory, new GetJobByJobIDFactory(), jobIDs);
			}
			catch (SqlException ex)
			{
				HandleSqlException(ex, selectionFactory);
			}

			return new List<Job>();
		}

        public List<Job> GetManyJobByJsonJobIDs(string jsonJobIDs)
        {
            ISelectionFactory<string> selectionFactory = new GetManyJobByJsonJobIDsSelectionFactory();
            try
            {
                // Unlike the other reads, this goes through the base FindWithTransaction helper.
                return FindWithTransaction(selectionFactory, new GetJobByJobIDFactory(), jsonJobIDs);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<Job>();
        }

        /// <summary>
        /// Throws on every path and never returns to its caller. For example, a validation error
        /// whose first message is "jobID:required", mapped through a factory that maps jobID to
        /// JobID, becomes RepositoryValidationException for property JobID with message "required".
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further; every other SQL error drops straight
            // to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error is read. A message with no colon gives one element,
                        // so property[1] throws IndexOutOfRangeException; a message with several
                        // colons keeps only the text between the first and second colons as
                        // property[1].
                        string[] property = ex.Errors[0].Message.Split(':');
                        // The mapper may itself throw ArgumentException for a name it does not
                        // know; that exception then escapes instead of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(property[0]), property[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for non-user errors and for user-raised errors whose state is neither
            // validation nor concurrency.
            throw new RepositoryFailureException(ex);
        }
        /// <summary>
        /// GetListExistingJobIDs : GetListExistingJobIDs
        /// </summary>
        public List<long> GetListExistingJobIDs(int? assetId, int? terminalId, int? productGradeID,
        string fuelTankID, string sealNumber, DateTime? bunkerDate, DateTime? samplingDate, string terminalOther)       
        {
            ISelectionFactory<GetJobDuplicationCheckSearchIdentity> selectionFactory = new GetJobDuplicationCheckSearchSelectionFactory();

            try
            {
                GetJobDuplicationCheckSearchIdentity getJobBunkerSearchIdentity = new GetJobDuplicationCheckSearchIdentity(assetId, terminalId,
                productGradeID, fuelTankID, sealNumber, bunkerDate, samplingDate, terminalOther);

                // Each found Job is reduced to its JobID; Select keeps duplicates, so repeated IDs
                // among the rows stay repeated in the list.
                return Find(selectionFactory, new GetJobDuplicationCheckSearchFactory(), getJobBunkerSearchIdentity).Select(x => x.JobID).ToList();
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<long>();
        }
        /// <summary>
        /// Add
        /// </summary>
        public void AddBunk(Job job)
        {
            JobInsertBunkFactory jobInsertBunkFactory = new JobInsertBunkFactory();

            try
            {
                // Unlike Add, AddBunk takes no transaction, so the insert always runs outside any
                // caller's transaction.
                Add(jobInsertBunkFactory, job);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, jobInsertBunkFactory);
            }
        }

    }
}
