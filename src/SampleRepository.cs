/*
 * Gives callers typed access to sample data through stored procedures. Each method creates the
 * matching selection, insert, update or delete factory. When a procedure takes more than one
 * value, the method packs them into an identity object and then calls an inherited Find, FindOne,
 * FindMultiple, Add, Save, Remove or AddMultipleInTransaction method. Most methods catch
 * SqlException and send it, with the factory acting as an IDbToBusinessEntityNameMapper, to
 * HandleSqlException. That method always rethrows it as a validation, concurrency or general
 * repository exception. Several methods accept an optional DbTransaction and hand it on to the
 * base call unchanged.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using Bravenor.LIMS.DAL.DataAccess;
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.SqlClient;

    /// <summary>
    /// This class implements data access functionality for Sample Entities
    /// </summary>
    public sealed class SampleRepository : Repository<Sample>
    {
        #region Private Method Members
        /// <summary>
        /// Keeps the name passed to the constructor, which is also handed to the base Repository.
        /// </summary>
        private string databaseName;

        #endregion
        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SampleRepository"/> class.
        /// </summary>
        /// <param name="databaseName">A string representing the name of the database.</param>
        public SampleRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Calls GetManySampleIDFromBarcodeXML stored procedure.
        /// </summary>
        public List<Sample> GetManySampleIDFromBarcodeXML(string xml)
        {
            // There is no try/catch here, so a SqlException from this call reaches the caller
            // as-is instead of being converted by HandleSqlException.
            var selectionFactory = new GetManySampleIDFromBarcodeXMLSelectionFactory();
            // Uses FindMultiple, unlike the other list queries, which call Find. The XML string is
            // passed through untouched as the identity value.
            return FindMultiple<string>(selectionFactory, new GetAllFromSampleFactory(), xml);
        }

        /// <summary>
        /// Retrieves all the Samples from the Repository.
        /// </summary>
        /// <returns></returns>
        public List<Sample> GetAllFromSample()
        {
            var selectionFactory = new GetAllFromSampleSelectionFactory();
            try
            {
                // An empty NullableIdentity fills the identity argument that Find requires, since
                // this selection takes no caller values.
                NullableIdentity nullIdentity = new NullableIdentity();
                return Find<NullableIdentity>(selectionFactory, new GetAllFromSampleFactory(), nullIdentity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // HandleSqlException always throws, so no path reaches this return at run time. The
            // compiler still requires it because it cannot see that the call never returns
            // normally.
            return new List<Sample>();
        }

        /// <summary>
        /// Call GetSamplesByJobID stored procedure.
        /// </summary>
        /// <param name="jobID">The job id.</param>
        /// <param name="dbTransaction">The db transaction. Optional</param>
        public List<Sample> GetSamplesByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetSampleByJobIDSelectionFactory();
            try
            {
                // Rows are built with the same factory as GetSampleBySampleID, so this procedure's
                // result set must carry whatever columns that factory expects.
                return Find<long>(selectionFactory, new GetSampleBySampleIDFactory(), jobID, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        /// <summary>
        /// Call GetSamplesByManyJobIDs stored procedure.
        /// </summary>
        /// <param name="jsonJobIDs">A json formatted string of job ids.</param>
        /// <param name="dbTransaction">The db transaction. Optional</param>
        public List<Sample> GetSamplesByManyJobIDs(string jsonJobIDs, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetSamplesByManyJobIDsSelectionFactory();
            try
            {
                // The JSON text is handed on verbatim; its format is not checked before the stored
                // procedure receives it.
                return Find<string>(selectionFactory, new GetSampleBySampleIDFactory(), jsonJobIDs, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        /// <summary>
        /// Call GetPrepLOVAndWeighingSamplesByJobID stored procedure.
        /// </summary>
        /// <param name="jobID">The job id.</param>
        public List<Sample> GetPrepLOVAndWeighingSamplesByJobID(long jobID)
        {
            var selectionFactory = new GetPrepLOVAndWeighingSamplesByJobIDSelectionFactory();
            try
            {
                // Unlike GetSamplesByJobID, this query takes no transaction and uses the
                // four-argument form of Find.
                return Find<long>(selectionFactory, new GetSampleBySampleIDFactory(), jobID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        /// <summary>
        /// Call GetSamplesBySampleIDs stored procedure.
        /// </summary>
        /// <param name="sampleIDs">The sample ids.</param>
        /// <param name="shouldCalculateRootClientSampleNum">Whether to calculate the root client sample number. Optional</param>
        /// <param name="dbTransaction">The db transaction. Optional</param>
        public List<Sample> GetSamplesBySampleIDs(string sampleIDs, bool shouldCalculateRootClientSampleNum = false, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetSamplesBySampleIDsSelectionFactory();
            try
            {
                // Both values travel in one identity object because Find accepts a single identity
                // argument.
                GetSamplesBySampleIDsIdentity identity = new GetSamplesBySampleIDsIdentity(sampleIDs, shouldCalculateRootClientSampleNum);
                return Find<GetSamplesBySampleIDsIdentity>(selectionFactory, new GetSamplesBySampleIDsFactory(), identity, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        /// <summary>
        /// Call GetSamplesByClientSampleNos stored procedure.
        /// </summary>
        /// <param name="clientSampleNos">The client sample nos.</param>
        /// <param name="shouldCalculateRootClientSampleNum">Whether to calculate the root client sample number. Optional</param>
        public List<Sample> GetSamplesByClientSampleNos(string clientSampleNos, bool shouldCalculateRootClientSampleNum = false)
        {
            // Reuses the identity type and row factory of GetSamplesBySampleIDs, here with a
            // string of client sample numbers in the first slot instead of sample IDs.
            ISelectionFactory<GetSamplesBySampleIDsIdentity> selectionFactory = new GetSamplesByClientSampleNosSelectionFactory();
            try
            {
                GetSamplesBySampleIDsIdentity identity = new GetSamplesBySampleIDsIdentity(clientSampleNos, shouldCalculateRootClientSampleNum);
                return Find<GetSamplesBySampleIDsIdentity>(selectionFactory, new GetSamplesBySampleIDsFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        /// <summary>
        /// Call GetSamplesByJobIDAndSampleCategoryID stored procedure.
        /// </summary>
        /// <param name="jobID">The job id.</param>
        /// <param name="sampleCategoryID">The sample category id.</param>
        public List<Sample> GetSamplesByJobIDAndSampleCategoryID(long jobID, int sampleCategoryID)
        {
            var selectionFactory = new GetSampleByJobIDAndSamplecategoryIDSelectionFactory();
            try
            {
                // The job and category IDs are positional constructor arguments; their order must
                // match the identity's constructor.
                GetSampleByJobIDAndSamplecategoryIDIdentity identity = new GetSampleByJobIDAndSamplecategoryIDIdentity(jobID, sampleCategoryID);
                return Find<GetSampleByJobIDAndSamplecategoryIDIdentity>(selectionFactory, new GetSampleBySampleIDFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        /// <summary>
        /// Call GetSampleWithNoFlagsForPrinting stored procedure.
        /// </summary>
        /// <param name="jobID">The job id.</param>
        /// <param name="digestcode">The digest code.</param>
        public List<Sample> GetSampleWithNoFlagsForPrinting(long jobID, string digestcode)
        {
            var selectionFactory = new GetSampleWithNoFlagsForPrintingSelectionFactory();
            try
            {
                // Uses a row factory specific to this procedure rather than the shared sample
                // factory, so its column set may differ.
                GetSampleWithNoFlagsForPrintingIdentity identity = new GetSampleWithNoFlagsForPrintingIdentity(jobID, digestcode);
                return Find<GetSampleWithNoFlagsForPrintingIdentity>(selectionFactory, new GetSampleWithNoFlagsForPrintingFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        /// <summary>
        /// Call GetSampleByJobIDWithNoFlags stored procedure.
        /// </summary>
        /// <param name="jobID">The job id.</param>
        /// <param name="digestcode">The digest code.</param>
        /// <param name="elemenSymbols">The element symbols.</param>
        /// <param name="resultflags">The result flags.</param>
        public List<Sample> GetSampleByJobIDWithNoFlags(long jobID, string digestcode, string elemenSymbols, string resultflags)
        {
            var selectionFactory = new GetSampleByJobIDWithNoFlagsSelectionFactory();
            try
            {
                // Four values are packed in constructor order; digestcode, elemenSymbols and
                // resultflags are all strings, so swapping them would compile but send wrong
                // values.
                GetSampleByJobIDWithNoFlagsIdentity identity = new GetSampleByJobIDWithNoFlagsIdentity(jobID, digestcode, elemenSymbols, resultflags);
                return Find<GetSampleByJobIDWithNoFlagsIdentity>(selectionFactory, new GetSampleByJobIDWithNoFlagsFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        /// <summary>
        /// Call GetSampleWithNoFlagsAndExcludeStd stored procedure.
        /// </summary>
        /// <param name="jobID">The job id.</param>
        /// <param name="digestcode">The digest code.</param>
        /// <param name="PrepValue">The prep value.</param>
        /// <param name="elementSymbols">The element symbols. a.k.a. elementSymbols</param>
        /// <param name="resultflags">The result flags.</param>
        public List<Sample> GetSampleWithNoFlagsAndExcludeStd(long jobID, string digestcode, string PrepValue, string elementSymbols, string resultflags)
        {
            var selectionFactory = new GetSampleWithNoFlagsAndExcludeStdSelectionFactory();
            try
            {
                // Same packing as above with PrepValue added; all four string arguments share one
                // type, so their order is not checked by the compiler.
                GetSampleWithNoFlagsAndExcludeStdIdentity identity = new GetSampleWithNoFlagsAndExcludeStdIdentity(jobID, digestcode, PrepValue, elementSymbols, resultflags);
                return Find<GetSampleWithNoFlagsAndExcludeStdIdentity>(selectionFactory, new GetSampleWithNoFlagsAndExcludeStdFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        /// <summary>
        /// Calls GetSampleBySampleID stored procedure.
        /// </summary>
        /// <param name="sampleIDField"></param>
        /// <returns></returns>
        public Sample GetSampleBySampleID(long sampleIDField)
        {
            var selectionFactory = new GetSampleBySampleIDSelectionFactory();
            try
            {
                // FindOne returns a single Sample instead of a list, for lookups by a single
                // sample ID.
                return FindOne<long>(selectionFactory, new GetSampleBySampleIDFactory(), sampleIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // Like the list fallbacks, this is only there to satisfy the compiler, because
            // HandleSqlException never returns.
            return new Sample();
        }

        /// <summary>
        /// Calls GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID stored procedure.
        /// </summary>
        public Sample GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID(long jobIDField, int locationIDField, int sampleCategoryIDField, int statusIDField)
        {
            var selectionFactory = new GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDSelectionFactory();
            try
            {
                // Jobs use a long, while location, category and status are ints, so only the job
                // ID's position is enforced by type.
                var identity = new GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity(jobIDField, locationIDField, sampleCategoryIDField, statusIDField);
                return FindOne<GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDIdentity>(selectionFactory, new GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusIDFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new Sample();
        }

        /// <summary>
        /// Call SampleInsertAndUpdateXML stored procedure.
        /// </summary>
        /// <param name="xml"></param>
        public List<Sample> InsertAndUpdateSampleXML(string xml)
        {
            var selectionFactory = new SampleInsertAndUpdateXMLSelectionFactory();
            try
            {
                // Runs an insert-and-update procedure through Find, so whatever rows the procedure
                // returns come back as Sample objects.
                return Find<string>(selectionFactory, new GetAllFromSampleFactory(), xml);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        /// <summary>
        /// Call SampleDeleteAndSelectXML stored procedure.
        /// </summary>
        /// <param name="xml"></param>
        public void SampleDeleteAndSelectXML(string xml)
        {
            var selectionFactory = new SampleDeleteAndSelectXMLSelectionFactory();
            try
            {
                // Runs through the base Remove with the XML string as the identity; nothing is
                // returned to the caller.
                Remove<string>(selectionFactory, xml);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
        }

        /// <summary>
        /// Calls GetSampleBySearch stored procedure.
        /// </summary>
        /// <param name="locationID"></param>
        /// <param name="sampleFlags"></param>
        /// <param name="sampleFlagsOperator"></param>
        /// <param name="jobID"></param>
        /// <param name="statusID"></param>
        /// <param name="sampleCategoryID"></param>
        /// <param name="sampleSequence"></param>
        /// <param name="sampleBarCode"></param>
        /// <param name="clientSampleNo"></param>
        /// <param name="prefix"></param>
        /// <param name="suffix"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortBy"></param>
        /// <param name="jobName"></param>
        /// <param name="clientID"></param>
        /// <param name="jobDateFrom"></param>
        /// <param name="jobDateTo"></param>
        /// <param name="vFBottle"></param>
        /// <param name="sentFrom"></param>
        /// <param name="sentBy"></param>
        /// <param name="sentOn"></param>
        /// <param name="imoNumber"></param>
        /// <param name="sealNumber"></param>
        /// <param name="specType"></param>
        /// <returns></returns>
        public List<Sample> GetSampleSearch(int? locationID, long? sampleFlags, int? sampleFlagsOperator, long? jobID, int? statusID, int? sampleCategoryID, int? sampleSequence, long? sampleBarCode, string clientSampleNo, string prefix, string suffix, int? currentPage, int? pageSize, string sortBy, string jobName, int? clientID, DateTime? jobDateFrom, DateTime? jobDateTo, bool? vFBottle, string sentFrom, string sentBy, DateTime? sentOn, string imoNumber, string sealNumber, string specType)
        {
            var selectionFactory = new GetSampleSearchSelectionFactory();
            try
            {
                // All 25 arguments go to the identity constructor by position. Many share types
                // (int?, string, DateTime?), so reordering them compiles silently and sends values
                // to the wrong parameters.
                var identity = new GetSampleSearchIdentity(locationID, sampleFlags, sampleFlagsOperator, jobID, statusID, sampleCategoryID, sampleSequence, sampleBarCode, clientSampleNo, prefix, suffix, currentPage, pageSize, sortBy, jobName, clientID, jobDateFrom, jobDateTo, vFBottle, sentFrom, sentBy, sentOn, imoNumber, sealNumber, specType);
                return Find<GetSampleSearchIdentity>(selectionFactory, new GetSampleSearchFactory(), identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        /// <summary>
        /// Calls SampleInsert stored procedure.
        /// </summary>
        public void Add(Sample sample, DbTransaction dbTransaction = null)
        {
            var insertFactory = new SampleInsertFactory();
            try
            {
                // This call has three arguments, so overload resolution picks the inherited Add
                // that takes the insert factory, not this two-parameter method.
                Add(insertFactory, sample, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Calls SampleDelete stored procedure.
        /// </summary>
        /// <param name="sampleID"></param>
        public void Remove(long sampleID)
        {
            var deleteFactory = new SampleDeleteFactory();
            try
            {
                // Calls the inherited generic Remove with the long sample ID as the identity.
                Remove<long>(deleteFactory, sampleID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, deleteFactory);
            }
        }

        /// <summary>
        /// Calls SampleUpdate stored procedure.
        /// </summary>
        public void Save(Sample sample, DbTransaction dbTransaction = null)
        {
            // The namespace-qualified name selects the SampleUpdateFactory from
            // SampleRepositoryArtifacts.
            var updateFactory = new BraveNor.LIMS.DAL.DataAccess.SampleRepositoryArtifacts.SampleUpdateFactory();
            try
            {
                // As with Add, the three-argument call resolves to the base Save that takes the
                // update factory.
                Save(updateFactory, sample, dbTransaction);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Calls SampleUpdateFinalCondition stored procedure.
        /// </summary>
        /// <param name="sampleIdsStr">The comma-separated values of sample ids.</param>
        public void UpdateFinalSampleCondition(string sampleIdsStr)
        {
            var updateFinalConditionFactory = new BraveNor.LIMS.DAL.DataAccess.SampleRepositoryArtifacts.SampleUpdateFinalConditionFactory();
            try
            {
                // The comma-separated ID string is handed to the base Remove method as the
                // identity value; its result is not used.
                Remove<string>(updateFinalConditionFactory, sampleIdsStr);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, updateFinalConditionFactory);
            }
        }

        /// <summary>
        /// Handles SQL Exceptions thrown by the Data Access Layer.
        /// </summary>
        /// <param name="ex">The Sql Exception to handle.</param>
        /// <param name="mapper">An IDbToBusinessEntityNameMapper that maps a DateBase
        /// parameter to a Business Entity field</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are inspected further; any other SQL error number goes
            // straight to the general failure below.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // The error state, not the message, decides which repository exception is raised.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Expects the first error's message as "parameter:text". For example
                        // "@SampleID:must be positive" splits into "@SampleID" and "must be
                        // positive". A message without a colon leaves items with one entry, and
                        // indexing items[1] then throws IndexOutOfRangeException.
                        string[] items = ex.Errors[0].Message.Split(':');
                        // The parameter name is translated through the factory acting as mapper.
                        // Any further colons in the message split off extra segments, and only the
                        // second one becomes the message text.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(items[0]), items[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Concurrency violations keep the full SQL message and wrap the original
                        // exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    // Other states of a user-raised error fall through to the general failure
                    // below.
                    default:
                        break;
                }
            }
            // Reached for every case not thrown above, so this method never returns normally.
            throw new RepositoryFailureException(ex);
        }

        public void AddMultiple(List<Sample> sample)
        {
            var insertFactory = new SampleInsertFactory();
            try
            {
                // The whole list is handed to the base method in one call, with the same insert
                // factory used by Add.
                AddMultipleInTransaction(insertFactory, sample);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, insertFactory);
            }
        }
        public void UpdateSampleInitialMassXML(string xml)
        {
            var selectionFactory = new UpdateSampleInitialMassXMLSelectionFactory();
            try
            {
                // The returned list is discarded; callers only get the effect of running the
                // command, or an exception.
                Find<string>(selectionFactory, new GetAllFromSampleFactory(), xml);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
        }

        public List<Sample> GetManySamplesBySealNumber(string sealNumbers)
        {
            var selectionFactory = new GetManySamplesBySealNumbersSelectionFactory();
            try
            {
                // Seal numbers arrive as one string and are passed unchanged as the identity.
                return this.Find<string>(selectionFactory, new GetSampleBySampleIDFactory(), sealNumbers);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }
        public void UpdateSampleStatusForAcceptedJob(long jobID)
        {
            var selectionFactory = new UpdateSampleStatusForAcceptedJobSelectionFactory();
            try
            {
                // Passes null as the row factory and ignores the result, so nothing is mapped back
                // for the caller.
                Find<long>(selectionFactory, null, jobID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
        }

        /// <summary>
        /// Callers get a compiler warning pointing them to GetManySamplesByJsonSampleIDs, which
        /// differs only in the selection factory it uses.
        /// </summary>
        [Obsolete("Use GetManySamplesByJsonSampleIDs instead")]
        public List<Sample> GetManySamplesBySampleIds(string sampleIds)
        {
            var selectionFactory = new GetManySamplesBySampleIdsSelectionFactory();
            try
            {
                return this.Find<string>(selectionFactory, new GetSampleBySampleIDFactory(), sampleIds);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        public List<Sample> GetManySamplesByJsonSampleIDs(string sampleIds)
        {
            var selectionFactory = new GetManySamplesByJsonSampleIdsSelectionFactory();
            try
            {
                // Same call shape as the obsolete method above, but with the JSON-based selection
                // factory.
                return this.Find<string>(selectionFactory, new GetSampleBySampleIDFactory(), sampleIds);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }
        /// <summary>
        /// Runs ProcessManySampleXMLSelectionFactory with itemXML, builds rows with
        /// ProcessManySampleXMLFactory, and gives the caller's transaction, null or not, to Find.
        /// </summary>
        public List<Sample> ProcessManySampleXML(string itemXML, DbTransaction dbtransaction = null)
        {
            var selectionFactory = new ProcessManySampleXMLSelectionFactory();
            try
            {
                if (dbtransaction == null)
                {
                    return this.Find<string>(selectionFactory, new ProcessManySampleXMLFactory(), itemXML, dbtransaction);
                }
                else
                {
                    return this.Find<string>(selectionFactory, new ProcessManySampleXMLFactory(), itemXML, dbtransaction);
                }
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<Sample>();
        }

        #endregion
    }
}
