/*
 * Reads and writes Job records by pairing, in each public data method, a factory object with an
 * identity value and passing both to an inherited Repository<Job> method: Find, FindOne,
 * FindWithTransaction, Add, Save or Remove. Reads return a list of Job, a single Job or a list of
 * job IDs. Writes return nothing. Every data method catches SqlException and hands it, with the
 * factory it was using, to HandleSqlException, which always throws. Several methods accept an
 * optional DbTransaction and pass it on, so they can run inside a transaction the caller already
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class JobRepository : Repository<Job>
    {
        private string databaseName;

        /// <summary>
        /// Hands the database name to the Repository&lt;Job&gt; base constructor and also keeps its
        /// own copy in databaseName.
        /// </summary>
        public JobRepository(string databaseName) : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        public List<Job> GetAllFromJob()
        {
            var selectionFactory = new GetAllFromJobSelectionFactory();
            try
            {
                // This read takes no caller arguments, so the parameterless NullableIdentity fills
                // Find's identity argument.
                var identity = new NullableIdentity();
                return this.Find(selectionFactory, new GetAllFromJobFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException throws on every path, so this return is never reached. It exists
            // only because the compiler cannot see that the catch block always ends in an
            // exception. The same holds for the trailing returns in the other methods.
            return new List<Job>();
        }

        public Job GetJobByJobID(long jobIDField, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetJobByJobIDSelectionFactory();
            try
            {
                // The job ID itself serves as the identity. dbTransaction defaults to null and is
                // passed straight to FindOne, so the read can run inside the caller's transaction.
                return FindOne(selectionFactory, new GetJobByJobIDFactory(), jobIDField, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new Job();
        }

        public List<Job> GetJobSummaryByStatus(int statusID, int? clientID, string priority, int? locationID)
        {
            var selectionFactory = new GetJobSummaryByStatusSelectionFactory();
            try
            {
                // The nullable client and location IDs and the priority string go into the
                // identity exactly as given, including nulls.
                var identity = new GetJobSummaryByStatusIdentity(statusID, clientID, priority, locationID);
                return this.Find(selectionFactory, new GetJobSummaryByStatusFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Job>();
        }

        public Job GetAndLockJobWithDetail(long jobID, bool tobeLocked, string LockedBy, DateTime? lockedOn,
            string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID)
        {

            var selectionFactory = new GetAndLockJobWithDetailSelectionFactory();
            try
            {
                // The lock flag, the lock owner and time, and the audit texts and IDs all travel
                // in one identity, so a single Find call carries both the read and the lock and
                // audit values.
                var identity = new GetAndLockJobWithDetailIdentity(jobID, tobeLocked, LockedBy, lockedOn
                    , auditDescription, auditDetailDescription, currentLocationID, auditTypeID);
                // Only the first returned row is used. If the query returns no rows, indexing [0]
                // throws ArgumentOutOfRangeException, which is not a SqlException, so it escapes
                // this catch rather than producing the empty Job below.
                return this.Find(selectionFactory, new GetAndLockJobWithDetailFactory(), identity)[0];
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new Job();
        }

        public void LockJobWithAudit(long jobID, string LockedBy, DateTime? lockedOn,
            string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID)
        {
            var factory = new LockJobWithAuditFactory();
            try
            {
                var identity = new LockJobWithAuditIdentity(jobID, LockedBy, lockedOn
                   , auditDescription, auditDetailDescription, currentLocationID, auditTypeID);
                // Runs through the base Remove overload that takes a factory and an identity.
                // UpdateJobPreBookOrder, UpdateJobPrepOrder and UpdateJobTFDEFD use the same
                // overload, so the factory decides what the command changes.
                this.Remove(factory, identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public Job GetJobByJobTypeIDAndByLocationIDAndByStatusID(int jobTypeIDField, int locationIDField, int statusIDField)
        {
            var selectionFactory = new GetJobByJobTypeIDAndByLocationIDAndByStatusIDSelectionFactory();
            try
            {
                // The three IDs are passed in the order job type, location, status, matching the
                // parameter order of the method.
                var identity = new GetJobByJobTypeIDAndByLocationIDAndByStatusIDIdentity(jobTypeIDField, locationIDField, statusIDField);
                // FindOne yields one Job even though this filter is not a key. The factory decides
                // which job is returned when several rows match.
                return FindOne(selectionFactory, new GetJobByJobTypeIDAndByLocationIDAndByStatusIDFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new Job();
        }

        public List<Job> GetJobSearch(
            bool? numberInRanges,
            bool? fibrous,
            long? jobID,
            long? parentJobID,
            int? courierID,
            int? departmentsID,
            int? estimatedDaysToFinish,
            int? flags,
            int? flagsOperator,
            int? jobTypeID,
            int? locationID,
            int? samplePrepTypeID,
            int? sampleTypeID,
            int? statusID,
            string multipleStatusIDs,
            int? targetDaysToFinish,
            int? yardLocationID,
            int? extraBlankAt,
            int? cycleSize,
            int? fixedStandardAt,
            int? randomStandardPerCycle,
            int? fixedDuplicateAt,
            int? randomDuplicatePerCycle,
            int? randomSplitPerCycle,
            int? incrementBetween,
            int? addressID,
            int? addressFlags,
            int? addressFlagsOperator,
            int? clientID,
            int? clientZigNo,
            int? currentPage,
            int? pageSize,            
            string clientOrderNO,
            string clientName,
            string jobDescription,
            string jobPrefix,
            string jobSuffix,
            string project,
            string addressLine1,
            string addressLine2,
            string addressLine3,
            string city,
            string state,
            string postalCode,
            string consignmentNote,
            DateTime? createdOnStart,
            DateTime? createdOnEnd,
            DateTime? dateReceivedStart,
            DateTime? dateReceivedEnd,
            DateTime? dateFinishedStart,
            DateTime? dateFinishedEnd,
            string sortBy,
            string jobName,
            string lockedBy,
            int? jobTypeIDOperator,
            int? worktypeID,
            int? coaltypeID,
            string taskCode,
            short? divisionID)
        {
            var selectionFactory = new GetJobSearchSelectionFactory();

            try
            {
                // Named arguments bind each of the fifty-nine filters to its identity parameter by
                // name. A filter added to or moved in GetJobSearchIdentity therefore cannot
                // silently shift onto a neighbour of the same type. currentPage and pageSize are
                // among the filters passed.
                var identity = new GetJobSearchIdentity(
                    numberInRanges: numberInRanges,
                    fibrous: fibrous,
                    jobID: jobID,
                    parentJobID: parentJobID,
                    courierID: courierID,
                    departmentsID: departmentsID,
                    estimatedDaysToFinish: estimatedDaysToFinish,
                    flags: flags,
                    flagsOperator: flagsOperator,
                    jobTypeID: jobTypeID,
                    locationID: locationID,
                    samplePrepTypeID: samplePrepTypeID,
                    sampleTypeID: sampleTypeID,
                    statusID: statusID,
                    multipleStatusIDs: multipleStatusIDs,
                    targetDaysToFinish: targetDaysToFinish,
                    yardLocationID: yardLocationID,
                    extraBlankAt: extraBlankAt,
                    cycleSize: cycleSize,
                    fixedStandardAt: fixedStandardAt,
                    randomStandardPerCycle: randomStandardPerCycle,
                    fixedDuplicateAt: fixedDuplicateAt,
                    randomDuplicatePerCycle: randomDuplicatePerCycle,
                    randomSplitPerCycle: randomSplitPerCycle,
                    incrementBetween: incrementBetween,
                    addressID: addressID,
                    addressFlags: addressFlags,
                    addressFlagsOperator: addressFlagsOperator,
                    clientID: clientID,
                    clientZigNo: clientZigNo,
                    currentPage: currentPage,
                    pageSize: pageSize,
                    clientOrderNO: clientOrderNO,
                    clientName: clientName,
                    jobDescription: jobDescription,
                    jobPrefix: jobPrefix,
                    jobSuffix: jobSuffix,
                    project: project,
                    addressLine1: addressLine1,
                    addressLine2: addressLine2,
                    addressLine3: addressLine3,
                    city: city,
                    state: state,
                    postalCode: postalCode,
                    consignmentNote: consignmentNote,
                    createdOnStart: createdOnStart,
                    createdOnEnd: createdOnEnd,
                    dateReceivedStart: dateReceivedStart,
                    dateReceivedEnd: dateReceivedEnd,
                    dateFinishedStart: dateFinishedStart,
                    dateFinishedEnd: dateFinishedEnd,
                    sortBy: sortBy,
                    jobName: jobName,
                    lockedBy: lockedBy,
                    jobTypeIDOperator: jobTypeIDOperator,
                    worktypeID: worktypeID,
                    coaltypeID: coaltypeID,
                    taskCode: taskCode,
                    divisionID: divisionID);

                // Returns only the rows the query yields for the requested page and sort, not the
                // full match count.
                return this.Find(selectionFactory
                    , new GetJobSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Job>();
        }

        /// <summary>
        /// Add a new job.
        /// </summary>
        /// <param name="job">Contains all details about the new job, for example jobType, jobTestTarget, jobTestProperty, jobFile, sample, sampleFile, testResult, etc.</param>
        public void Add(Job job, DbTransaction dbTransaction = null)
        {
            // Insert errors surface as SqlException from the base Add and are translated by
            // HandleSqlException using this factory's name mapping.
            var factory = new JobInsertFactory();
            try
            {
                // dbTransaction is passed through, so the insert joins the caller's transaction
                // when one is supplied. With null, no caller transaction is passed.
                Add(factory, job, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Remove(long jobID)
        {
            // Declared through IDeleteFactory<long>. Because the factory is also passed to
            // HandleSqlException, that interface must convert to IDbToBusinessEntityNameMapper.
            IDeleteFactory<long> factory = new JobDeleteFactory();
            try
            {
                this.Remove(factory, jobID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void Save(Job job, DbTransaction dbTransaction = null)
        {
            var factory = new JobUpdateFactory();
            try
            {
                // The optional transaction is passed through to the base Save, as in Add.
                Save(factory, job, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void UpdateJobPreBookOrder(string jobXML)
        {
            var factory = new JobUpdateXMLFactory();
            try
            {
                // The whole XML string serves as the identity, so no other values reach this
                // command.
                this.Remove(factory, jobXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void UpdateJobPrepOrder(string jobXML,int priorityID)
        {
            var factory = new JobUpdatePrepOrderFactory();
            try
            {
                // Both fields are set on the identity after construction and before Remove runs. A
                // field left unset keeps the identity's default.
                var identity = new JobUpdatePrepOrderIdentity();
                identity.jobXML = jobXML;
                identity.priorityID = priorityID;
                this.Remove(factory, identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public void UpdateJobTFDEFD(
            long jobID,
            int locationID,
            int clientID,
            int? clientAddressID,
            int? siteID,
            int? targetDaysToFinish,
            int? estimatedDaysToFinish,
            int? productionListPriority,
            DateTime? dateReceived)
        {
            var factory = new JobUpdateTFDEFDFactory();
            try
            {
                var identity = new JobUpdateTFDEFDIdentity(jobID,
            locationID,
            clientID,
            clientAddressID,
            siteID,
            targetDaysToFinish,
            estimatedDaysToFinish,
            productionListPriority,
            dateReceived);
                // All nine values, including the nullable day counts, priority and received date,
                // are sent in one call through the same Remove overload.
                this.Remove(factory, identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public List<Job> GetManyJobByLocationAndStatusID(int locationID, int statusID)
        {
            var selectionFactory = new GetManyJobByLocationIDAndStatusIDSelectionFactory();
            try
            {
                // Tuple order is location first, status second, and the selection factory must
                // read Item1 and Item2 in that order.
                var identity = new Tuple<int, int>(locationID, statusID);
                // Rows are built with GetJobByJobIDFactory, so this query must return the columns
                // that factory reads.
                return Find(selectionFactory, new GetJobByJobIDFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Job>();
        }

        public List<Job> GetManyJobByJobName(string jobName)
        {
            var selectionFactory = new GetManyJobByJobNameSelectionFactory();
            try
            {
                // Rows are built with GetJobByJobIDFactory, so the query's columns must match
                // what that factory reads.
                return Find(selectionFactory, new GetJobByJobIDFactory(), jobName);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Job>();
        }

        /// <summary>
        /// Callers still using this method get a compiler warning pointing them to
        /// GetManyJobByJsonJobIDs. The method itself still works.
        /// </summary>
        [Obsolete("Use GetManyJobByJsonJobIDs instead")]
        public List<Job> GetManyJobByJobID(string jobIDs)
        {
            var selectionFactory = new GetManyJobByJobIDSelectionFactory();
            try
            {
                // The ID list travels as one string identity. FindWithTransaction is called
                // without a transaction argument, so any transaction handling happens in the base
                // method.
                return (FindWithTransaction(selectionFactory, new GetJobByJobIDFactory(), jobIDs));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Job>();
        }

        public List<Job> GetManyJobByJsonJobIDs(string jsonJobIDs)
        {
            var selectionFactory = new GetManyJobByJsonJobIDsSelectionFactory();
            try
            {
                // Same path as GetManyJobByJobID, but the selection factory receives the IDs as a
                // JSON string and rows are built with GetJobByJobIDFactory.
                return (FindWithTransaction(selectionFactory, new GetJobByJobIDFactory(), jsonJobIDs));
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Job>();
        }

        /// <summary>
        /// Converts a SqlException into a repository exception and never returns normally. The
        /// mapper is the factory that issued the command, and it translates database parameter
        /// names back to Job property names.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are examined further. Any other error number skips the
            // switch and ends in RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error state decides the exception type. A user-raised error whose state
                // matches neither case falls through to the general failure below.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error's message is parsed. It is split on colons, the
                        // part before the first colon is a database parameter name, and the second
                        // part is the text. For example, "@JobName:Name required" gives "@JobName"
                        // and "Name required". Text after a second colon is dropped. A message
                        // with no colon leaves temp with one element, so temp[1] throws
                        // IndexOutOfRangeException.
                        string[] temp = ex.Errors[0].Message.Split(':');
                        // The parameter name is mapped to the business-entity property name, so
                        // callers see validation errors in Job terms. The original SqlException is
                        // kept as the inner exception.
                        throw new RepositoryValidationException(
                            mapper.MapDbParameterToBusinessEntityProperty(temp[0]), temp[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Uses the full exception message, not the split form used for validation
                        // errors.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for non-user errors and for user-raised states that have no case above. It
            // wraps the original exception.
            throw new RepositoryFailureException(ex);
        }

        public List<long> GetListExistingJobIDs(int? assetId, int? terminalId, int? productGradeID,
            string fuelTankID, string sealNumber, DateTime? bunkerDate, DateTime? samplingDate, string terminalOther)
        {
            var selectionFactory = new GetJobDuplicationCheckSearchSelectionFactory();
            try
            {
                // Assets, terminal, product grade, tank, seal, dates and terminalOther together
                // form the duplicate-check key. Nulls are passed through unchanged.
                var identity = new GetJobDuplicationCheckSearchIdentity(assetId, terminalId, productGradeID,
                    fuelTankID, sealNumber, bunkerDate, samplingDate, terminalOther);

                // Full Job rows are built and then reduced to their JobID values, keeping query
                // order and any repeats. An empty result gives an empty list.
                return Find(selectionFactory
                    , new GetJobDuplicationCheckSearchFactory(), identity).Select(x => x.JobID).ToList();
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<long>();
        }

        public void AddBunk(Job job)
        {
            var factory = new JobInsertBunkFactory();
            try
            {
                // Unlike Add, no transaction parameter is exposed, so this insert cannot join a
                // caller's transaction through this method.
                Add(factory, job);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        public List<Job> GetTopJobsWithMostSamples(long? dashboardWidgetUserID)
        {
            var selectionFactory = new GetTopJobsWithMostSamplesSelectionFactory();
            try
            {
                // A null dashboardWidgetUserID is passed into the identity unchanged.
                var identity = new GetTopJobsWithMostSamplesIdentity(dashboardWidgetUserID);
                // Returns the rows in the order and number the query yields. This method applies
                // no further limit or sort.
                return this.Find(selectionFactory, new GetTopJobsWithMostSamplesFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Job>();
        }
    }
}
