/*
 * Exposes job reads and writes as typed methods, each pairing a selection or unit-of-work factory
 * with the base Repository<Job> operations. A read builds its criteria object, lets the selection
 * factory make the command and a row factory turn each result row into a Job, then returns the
 * list or single job. Writes hand a unit-of-work factory and the job or identity to base Add, Save
 * or Remove, some inside a caller-supplied transaction. Every method catches SqlException only and
 * routes it through HandleSqlException, which always throws, so an SQL error never comes back as
 * an empty fallback result.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class JobMineralsRepository : Repository<Job>
    {

        /// <summary>
        /// Copy of the name also handed to the base constructor.
        /// </summary>
        string databaseName;
        public JobMineralsRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        public List<Job> GetAllFromJob()
        {
            // The factory is created outside the try so the catch block can pass it to
            // HandleSqlException as the name mapper for validation errors.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromJobSelectionFactory();

            try
            {
                // NullableIdentity carries no criteria; it only fills the identity argument that
                // Find takes.
                NullableIdentity identity = new NullableIdentity();
                return Find(factory, new GetAllFromJobFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            // The compiler requires a return here; since the try returns and HandleSqlException
            // always throws, this empty list is never handed back.
            return new List<Job>();
        }

        /// <summary>
        /// The optional transaction is forwarded to FindOne so this read can join a caller's
        /// transaction; when omitted it is null.
        /// </summary>
        public Job GetJobMineralsByJobID(long jobIDField, System.Data.Common.DbTransaction dbTransaction = null)
        {
            ISelectionFactory<long> factory = new GetJobByJobIDSelectionFactory();

            try
            {
                return FindOne(factory, new GetJobByJobIDFactory(), jobIDField, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new JobMinerals();
        }


        /// <summary>
        /// clientID and locationID are nullable and priority is a string, all passed unchanged into
        /// the identity.
        /// </summary>
        public List<Job> GetJobSummaryByStatus(int statusID, int? clientID, string priority, int? locationID)
        {
            ISelectionFactory<GetJobSummaryByStatusIdentity> factory = new GetJobSummaryByStatusSelectionFactory();
            try
            {
                GetJobSummaryByStatusIdentity identity = new GetJobSummaryByStatusIdentity(statusID, clientID,
                    priority, locationID);
                return Find(factory, new GetJobSummaryByStatusFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new List<Job>();
        }

        /// <summary>
        /// Bundles the job ID, lock settings and audit fields into a single identity, so one
        /// selection command carries all of them.
        /// </summary>
        public Job GetAndLockJobWithDetail(long jobID, bool tobeLocked, string LockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID)
        {
            ISelectionFactory<GetAndLockJobWithDetailIdentity> factory = new GetAndLockJobWithDetailSelectionFactory();
            try
            {
                GetAndLockJobWithDetailIdentity identity = new GetAndLockJobWithDetailIdentity(jobID, tobeLocked, LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);
                // Takes the first row of the result; if no rows come back, indexing the empty list
                // throws ArgumentOutOfRangeException, which the SqlException handler does not
                // catch.
                return Find(factory, new GetAndLockJobWithDetailFactory(), identity)[0];
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new Job();

        }

        /// <summary>
        /// Uses FindOne, returning a single Job for the three-ID combination rather than a list.
        /// </summary>
        public Job GetJobByJobTypeIDAndByLocationIDAndByStatusID(int jobTypeIDField, int locationIDField, int statusIDField)
        {
            ISelectionFactory<GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity> factory = new GetJobByJobTypeIDAndByLocationIDAndByStatusIDSelectionFactory();
            try
            {
                GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity identity = new GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity(jobTypeIDField, locationIDField, statusIDField);
                return FindOne(factory, new GetJobByJobTypeIDAndByLocationIDAndByStatusIDFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new Job();
        }

        /// <summary>
        /// The identity constructor below is called positionally in this exact order; many
        /// neighbours share a type (flags and flagsOperator are both int?), so a reordering still
        /// compiles and silently swaps filters.
        /// </summary>
        public List<Job> GetJobMineralsSearch(bool? numberInRanges, bool? fibrous, long? jobID, long? parentJobID, int? courierID, int? departmentsID, int? estimatedDaysToFinish, int? flags, int? flagsOperator, int? jobTypeID, int? locationID, int? samplePrepTypeID, int? sampleTypeID, int? statusID, string multipleStatusIDs, int? targetDaysToFinish, int? yardLocationID, int? extraBlankAt, int? cycleSize, int? fixedStandardAt, int? randomStandardPerCycle, int? fixedDuplicateAt, int? randomDuplicatePerCycle, int? randomSplitPerCycle, int? incrementBetween, int? addressID, int? addressFlags, int? addressFlagsOperator, int? clientID, int? clientZigNo, int? currentPage, int? pageSize, string clientOrderNO, string clientName, string jobDescription, string jobPrefix, string jobSuffix, string project, string addressLine1, string addressLine2, string addressLine3, string city, string state, string postalCode, string consignmentNote, DateTime? createdOnStart, DateTime? createdOnEnd, DateTime? dateReceivedStart, DateTime? dateReceivedEnd, DateTime? dateFinishedStart, DateTime? dateFinishedEnd, string sortBy, string jobName, string lockedBy, int? jobTypeIDOperator, int? worktypeID, int? coaltypeID, string taskCode, short? divisionID)
        {
            ISelectionFactory<GetJobSearchIdentity> factory = new GetJobMineralsSearchSelectionFactory();
            try
            {
                GetJobSearchIdentity identity = new GetJobSearchIdentity(numberInRanges, fibrous, jobID, parentJobID, courierID, departmentsID, estimatedDaysToFinish, flags, flagsOperator, jobTypeID, locationID, samplePrepTypeID, sampleTypeID, statusID, multipleStatusIDs, targetDaysToFinish, yardLocationID, extraBlankAt, cycleSize, fixedStandardAt, randomStandardPerCycle, fixedDuplicateAt, randomDuplicatePerCycle, randomSplitPerCycle, incrementBetween, addressID, addressFlags, addressFlagsOperator, clientID, clientZigNo, currentPage, pageSize, clientOrderNO, clientName, jobDescription, jobPrefix, jobSuffix, project, addressLine1, addressLine2, addressLine3, city, state, postalCode, consignmentNote, createdOnStart, createdOnEnd, dateReceivedStart, dateReceivedEnd, dateFinishedStart, dateFinishedEnd, sortBy, jobName, lockedBy, jobTypeIDOperator, worktypeID, coaltypeID, taskCode, divisionID);
                // Rows are built by GetJobSearchFactory, while the command comes from
                // GetJobMineralsSearchSelectionFactory.
                return Find(factory, new GetJobSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new List<Job>();
        }

        /// <summary>
        /// The optional transaction is passed to base.Add; it is null when the caller gives none.
        /// </summary>
        public void Add(Job job, System.Data.Common.DbTransaction dbTransaction = null)
        {
            JobInsertFactory unitOfWork = new JobInsertFactory();
            try
            {
                base.Add(unitOfWork, job, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, unitOfWork);
            }
        }
        /// <summary>
        /// Takes only the ID and no transaction, unlike Add and Save.
        /// </summary>
        public void Remove(long jobID)
        {
            JobDeleteFactory unitOfWork = new JobDeleteFactory();
            try
            {
                base.Remove(unitOfWork, jobID);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, unitOfWork);
            }
        }
        public void Save(Job job, System.Data.Common.DbTransaction dbTransaction = null)
        {
            JobUpdateFactory unitOfWork = new JobUpdateFactory();
            try
            {
                base.Save(unitOfWork, job, dbTransaction);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, unitOfWork);
            }
        }

        /// <summary>
        /// The update goes through base.Remove with JobUpdateXMLFactory as the unit of work and the
        /// XML string as its argument; what executes is decided by that factory.
        /// </summary>
        public void UpdateJobPreBookOrder(string jobXML)
        {
            JobUpdateXMLFactory jobUnitOfWork = new JobUpdateXMLFactory();
            try
            {
                base.Remove(jobUnitOfWork, jobXML);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, jobUnitOfWork);
            }
        }

        public void UpdateJobPrepOrder(string jobXML, int priorityID)
        {
            JobUpdatePrepOrderFactory jobUnitOfWork = new JobUpdatePrepOrderFactory();
            try
            {
                // The identity is filled field by field after construction; both fields must be
                // set before base.Remove builds the command from it.
                JobUpdatePrepOrderIdentity JobUpdatePrepOrderIdentity = new JobUpdatePrepOrderIdentity();

                JobUpdatePrepOrderIdentity.jobXML = jobXML;
                JobUpdatePrepOrderIdentity.priorityID = priorityID;

                base.Remove(jobUnitOfWork, JobUpdatePrepOrderIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, jobUnitOfWork);
            }
        }

        /// <summary>
        /// The nine arguments are packed positionally into JobUpdateTFDEFDIdentity; order matters
        /// because several adjacent ones are int? values.
        /// </summary>
        public void UpdateJobTFDEFD(long jobID, int locationID, int clientID, int? clientAddressID, int? siteID, int? targetDaysToFinish, int? estimatedDaysToFinish, int? productionListPriority, DateTime? dateReceived)
        {
            JobUpdateTFDEFDFactory jobUnitOfWork = new JobUpdateTFDEFDFactory();
            try
            {
                JobUpdateTFDEFDIdentity JobUpdateTFDEFDIdentity = new JobUpdateTFDEFDIdentity(jobID, locationID, clientID, clientAddressID, siteID, targetDaysToFinish, estimatedDaysToFinish, productionListPriority, dateReceived);

                base.Remove(jobUnitOfWork, JobUpdateTFDEFDIdentity);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, jobUnitOfWork);
            }
        }


        public List<Job> GetManyJobByLocationAndStatusID(int locationID, int statusID)
        {
            ISelectionFactory<Tuple<int, int>> factory = new GetManyJobByLocationIDAndStatusIDSelectionFactory();

            try
            {
                // Item1 is the location ID and Item2 the status ID; the selection factory can only
                // tell them apart by position, so this order must stay.
                Tuple<int, int> tupleParams = new Tuple<int, int>(locationID, statusID);

                // Rows are built with GetJobByJobIDFactory, the same row factory the single-ID
                // lookup and the following list lookups use.
                return Find(factory, new GetJobByJobIDFactory(), tupleParams);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }

            return new List<Job>();
        }

        public List<Job> GetManyJobByJobName(string jobName)
        {
            ISelectionFactory<string> factoryBool = new GetManyJobByJobNameSelectionFactory();

            try
            {
                return Find(factoryBool, new GetJobByJobIDFactory(), jobName);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factoryBool);
            }

            return new List<Job>();
        }
      
        public List<Job> GetManyJobByJobID(string jobIDs)
        {
            ISelectionFactory<string> factoryBool = new GetManyJobByJobIDSelectionFactory();

            try
            {
                return Find(factoryBool, new GetJobByJobIDFactory(), jobIDs);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factoryBool);
            }

            return new List<Job>();
        }

        public List<Job> GetManyJobByJsonJobIDs(string jsonJobIDs)
        {
            ISelectionFactory<string> factoryBool = new GetManyJobByJsonJobIDsSelectionFactory();

            try
            {
                // Calls FindWithTransaction instead of Find; otherwise the flow matches the other
                // list lookups.
                return FindWithTransaction(factoryBool, new GetJobByJobIDFactory(), jsonJobIDs);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factoryBool);
            }

            return new List<Job>();
        }
       
        /// <summary>
        /// Converts an SqlException into a repository exception and never returns normally:
        /// user-raised errors are told apart by their State value, and anything else becomes
        /// RepositoryFailureException wrapping the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // business entity validation
                        string[] dbErrorParameters = ex.Errors[0].Message.Split(':');
                        // The first error's message is expected as name:text, e.g. "clientName:is
                        // required" gives property ClientName through the search factory's mapper
                        // and message "is required". A message without a colon has no second
                        // element, so dbErrorParameters[1] throws IndexOutOfRangeException; extra
                        // colons cut the text at the second one.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(dbErrorParameters[0]), dbErrorParameters[1], ex);
                    // Concurrency violations keep the server message and wrap the original
                    // exception.
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for any other error number, and for a user-raised error whose State matches
            // neither case.
            throw new RepositoryFailureException(ex);
        }

        public List<long> GetListExistingJobIDs(int? assetId, int? terminalId, int? productGradeID, string fuelTankID, string sealNumber, DateTime? bunkerDate, DateTime? samplingDate, string terminalOther)
        {
            ISelectionFactory<GetJobDuplicationCheckSearchIdentity> factory = new GetJobDuplicationCheckSearchSelectionFactory();
            try
            {
                GetJobDuplicationCheckSearchIdentity identity = new GetJobDuplicationCheckSearchIdentity(assetId, terminalId, productGradeID, fuelTankID, sealNumber, bunkerDate, samplingDate, terminalOther);
                // Only the JobID of each matched row is kept, giving a list of existing IDs; an
                // empty list means no match.
                return Find(factory, new GetJobDuplicationCheckSearchFactory(), identity).Select(x => x.JobID).ToList();
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, factory);
            }
            return new List<long>();
        }

        /// <summary>
        /// Unlike Add, passes no transaction, so the insert runs through JobInsertBunkFactory on
        /// its own.
        /// </summary>
        public void AddBunk(Job job)
        {
            JobInsertBunkFactory unitOfWork = new JobInsertBunkFactory();
            try
            {
                base.Add(unitOfWork, job);
            }
            catch (SqlException ex)
            {
                this.HandleSqlException(ex, unitOfWork);
            }
        }
    }
}
