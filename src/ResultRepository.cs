/*
 * Gives the rest of the program one object for reading and changing Result data in the database
 * named at construction. Each public method follows one pattern. It builds a selection, insert,
 * update or delete factory for one database command and packs its arguments into an identity value
 * when there are several. It then hands both to a Find, FindOne, Add, Save or Remove call
 * inherited from Repository<Result>. A SqlException from that call goes to HandleSqlException,
 * which turns it into a repository exception and throws on every path. Exceptions of other types
 * are not caught and pass through unchanged.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The type argument fixes the entity, so each Find here produces a List&lt;Result&gt; and each
    /// FindOne a single Result.
    /// </summary>
    public sealed class ResultRepository
      : Repository<Result>
    {
        string databaseName;

        /// <summary>
        /// The database name is passed to Repository&lt;Result&gt; as given. Nothing here checks it
        /// for null or empty.
        /// </summary>
        public ResultRepository(string databaseName)
            : base(databaseName)
        {
            this.databaseName = databaseName;
        }

        /// <summary>
        /// Find always takes an identity argument. Here it is a new NullableIdentity, so the
        /// selection carries no filter value from the caller.
        /// </summary>
        public List<Result> GetAllFromResult()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromResultSelectionFactory();

            try
            {
                return this.Find(selectionFactory, new GetAllFromResultFactory(), new NullableIdentity());
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
            // HandleSqlException throws on every path, so this return never runs. It is there
            // because the compiler cannot see that and requires each path of a non-void method to
            // return a value.
            return new List<Result>();
        }

        //this method will return data based on jobID
        public List<Result> GetResultsByJobID(long jobID)
        {
            // A single long is the whole identity, so the selection factory is typed
            // ISelectionFactory<long>. That type argument must match the value given to Find.
            ISelectionFactory<long> selectionFactory = new GetResultByJobIDSelectionFactory();

            try
            {
                return this.Find(selectionFactory, new GetResultByJobIDFactory(), jobID);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
            return new List<Result>();
        }

        //this method will return data based on batchID
        public List<Result> GetResultsByBatchID(long batchID)
        {
            ISelectionFactory<long> selectionFactory = new GetResultByBatchIDSelectionFactory();

            try
            {
                return this.Find(selectionFactory, new GetResultByBatchIDFactory(), batchID);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }

        public List<Result> GetResultsByJobIDAndSampleCategory(long jobID, int samplecategoryID)
        {
            ISelectionFactory<GetResultByJobIDAndSampleCategoryIdentity> selectionFactory = new GetResultByJobIDAndSampleCategorySelectionFactory();

            try
            {
                // The identity takes the job first and the sample category second, matching the
                // method's parameter order.
                GetResultByJobIDAndSampleCategoryIdentity identity = new GetResultByJobIDAndSampleCategoryIdentity(jobID, samplecategoryID);
                // Rows are mapped with GetResultSearchFactory. GetResultSearch, CreateJobResults
                // and CreateJobTestsAndResultsWithTestInfoXML pass the same factory, so a change
                // to it affects all four methods.
                return Find(selectionFactory, new GetResultSearchFactory(), identity);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }

        //this method will return data based on samples, suites and element symbols
        public List<Result> GetResultsBySampleIDsAndSuiteIDsAndElementSymbols(string sampleIDs, string schemeIDs, string elementSymbols)
        {
            ISelectionFactory<GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsIdentity> selectionFactory =
                new GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsSelectionFactory();

            try
            {
                // The three strings go into the identity in the order samples, schemeIDs, element
                // symbols. schemeIDs fills the second slot.
                GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsIdentity identity = new GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsIdentity(sampleIDs, schemeIDs, elementSymbols);

                return this.Find(selectionFactory, new GetResultsBySampleIDsAndSuiteIDsAndElementSymbolsFactory(), identity);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }


        //this method will return data based on TestID and SampleID
        public List<Result> GetResultByTestIDSampleID(Int64? TestID, Int64? SampleID)
        {
            ISelectionFactory<GetResultByTestIDSampleIDSearchIdentity> selectionFactory = new GetResultByTestIDSampleIDSelectionFactory();

            try
            {
                // Both IDs are nullable and go into the identity as given. A null is not rejected
                // here and reaches the selection factory unchanged.
                GetResultByTestIDSampleIDSearchIdentity identity = new GetResultByTestIDSampleIDSearchIdentity(TestID, SampleID);
                return Find(selectionFactory, new GetResultByTestIDSampleIDFactory(), identity);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }


        //this method will return data based on TestID and ElementSymbol
        public List<Result> GetResultByTestIDElementSymbol(Int64? TestID, string ElementSymbol)
        {
            ISelectionFactory<GetResultByTestIDElementSymbolSearchIdentity> selectionFactory = new GetResultByTestIDElementSymbolSelectionFactory();

            try
            {
                // Neither TestID nor ElementSymbol is checked here, so a null or empty symbol goes
                // into the identity as it is.
                GetResultByTestIDElementSymbolSearchIdentity identity = new GetResultByTestIDElementSymbolSearchIdentity(TestID, ElementSymbol);
                return Find(selectionFactory, new GetResultByTestIDElementSymbolFactory(), identity);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }

        //this method will return data based on many comma separated JobIDs.
        public List<Result> GetResultsByManyJobIDs(string jobIds, DbTransaction dbTransaction = null)
        {
            // The comma separated job IDs reach Find as one string, with no splitting or
            // validation here. Rows are mapped by GetResultsBySampleIDsFactory, the same factory
            // GetResultsBySampleIDs uses.
            ISelectionFactory<string> selectionFactory = new GetResultsByManyJobIDsSelectionFactory();

            try
            {
                // The optional transaction, null by default, is handed to the base Find as given.
                // This lets a caller pass its own transaction through.
                return Find(selectionFactory, new GetResultsBySampleIDsFactory(), jobIds, dbTransaction);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }

        //this method will return data based on SampleIDs
        public List<Result> GetResultsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            ISelectionFactory<string> selectionFactory = new GetResultsBySampleIDsSelectionFactory();

            try
            {
                // A single string carries every sample ID. This method shares its transaction
                // parameter and its row factory with GetResultsByManyJobIDs.
                return Find(selectionFactory, new GetResultsBySampleIDsFactory(), sampleIDs, dbTransaction);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }

        //this method will return data based on TestIDs
        public List<Result> GetResultsByTestIDs(string testIDs, DbTransaction dbTransaction = null)
        {
            ISelectionFactory<string> selectionFactory = new GetResultsByTestIDsSelectionFactory();

            try
            {
                // Like the two methods above, this forwards the caller's transaction, or null, to
                // Find.
                return Find(selectionFactory, new GetResultsByTestIDsFactory(), testIDs, dbTransaction);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }

        //this method will return data based on ResultIDs
        public List<Result> GetResultsByResultIDs(string resultIDs)
        {
            // Of the list lookups taking an ID string, this is the only one without a transaction
            // parameter. It always calls the three-argument Find.
            ISelectionFactory<string> selectionFactory = new GetResultsByResultIDsSelectionFactory();

            try
            {
                return Find(selectionFactory, new GetResultsByResultIDsFactory(), resultIDs);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }

        public List<Result> GetResultForWeighing(string sampleXML, string elementSymbol)
        {
            ISelectionFactory<GetResultForWeighingIdentity> selectionFactory = new GetResultForWeighingSelectionFactory();

            try
            {
                // The sample XML and the element symbol travel together in one identity.
                GetResultForWeighingIdentity identity = new GetResultForWeighingIdentity(sampleXML, elementSymbol);
                // Rows are mapped by GetAllFromResultFactory, the factory GetAllFromResult uses.
                return Find(selectionFactory, new GetAllFromResultFactory(), identity);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }

        public Result GetResultByResultID(long resultIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetResultByResultIDSelectionFactory();
            try
            {

                // FindOne yields one Result rather than a list. The long ID is the whole identity.
                return FindOne(selectionFactory, new GetResultByResultIDFactory(), resultIDField);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
            // This follows a call that always throws, but the compiler still needs a Result
            // returned on this path.
            return new Result();

        }

        public Result GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleID(string digestCodeField, int elementIDField, long jobIDField, int locationIDField, long sampleIDField)
        {
            ISelectionFactory<GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity> selectionFactory = new GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDSelectionFactory();
            try
            {
                // The five keys enter the identity in parameter order: digest code, element, job,
                // location, sample.
                GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity identity = new GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDIdentity(digestCodeField, elementIDField, jobIDField, locationIDField, sampleIDField);

                return FindOne(selectionFactory, new GetResultByDigestCodeAndByElementIDAndByJobIDAndByLocationIDAndBySampleIDFactory(), identity);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
            return new Result();

        }
        public List<Result> GetResultSearch(long? resultID, long? jobID, long? sampleID, int? locationID, int? resultFlags, int? resultFlagsOperator, int? elementID, int? equationID, int? reportedUnitID, string digestCode, string analysisCode, string elementName, string elementSymbol, long? testID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetResultSearchIdentity> selectionFactory = new GetResultSearchSelectionFactory();
            try
            {
                // All seventeen filter, paging and sort values go into the identity in parameter
                // order. Any nullable one may be null, and nothing here checks currentPage or
                // pageSize for range.
                GetResultSearchIdentity identity = new GetResultSearchIdentity(resultID, jobID, sampleID, locationID, resultFlags, resultFlagsOperator, elementID, equationID, reportedUnitID, digestCode, analysisCode, elementName, elementSymbol, testID, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetResultSearchFactory(), identity);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
            return new List<Result>();

        }

        public void Add(Result result, DbTransaction dbTransaction = null)
        {
            // The insert factory is also passed to HandleSqlException as its name mapper. This
            // lets a validation error raised by the insert be reported against a Result property
            // name.
            ResultInsertFactory selectionFactory = new ResultInsertFactory();
            try
            {
                // The optional transaction goes to the base Add unchanged.
                this.Add(selectionFactory, result, dbTransaction);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void Remove(long resultID)
        {
            // The ID goes to the inherited Remove with ResultDeleteFactory. The method is void, so
            // a caller cannot tell from it whether anything matched.
            IDeleteFactory<long> selectionFactory = new ResultDeleteFactory();
            try
            {
                this.Remove(selectionFactory, resultID);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void DeleteResultBySampleID(long sampleID, long jobID)
        {

            ISelectionFactory<ResultDeleteBySampleIDIdentity> selectionFactory = new ResultDeleteBySampleIDSelectionFactory();
            try
            {
                // The identity takes jobID first and sampleID second, the reverse of this method's
                // parameter order. Keep that pairing in mind when editing either signature.
                ResultDeleteBySampleIDIdentity identity = new ResultDeleteBySampleIDIdentity(jobID, sampleID);
                // The command runs through FindOne, and the Result it returns is discarded, so the
                // method reports nothing back.
                FindOne(selectionFactory, new ResultDeleteBySampleIDFactory(), identity);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void DeleteResultByElementID(int elementID, long jobID)
        {
            ISelectionFactory<ResultDeleteByElementIDIdentity> selectionFactory = new ResultDeleteByElementIDSelectionFactory();
            try
            {
                // As with the sample delete, jobID comes first in the identity and elementID
                // second, reversing the parameter order.
                ResultDeleteByElementIDIdentity identity = new ResultDeleteByElementIDIdentity(jobID, elementID);
                FindOne(selectionFactory, new ResultDeleteByElementIDFactory(), identity);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void Save(Result result)
        {
            ResultUpdateFactory selectionFactory = new ResultUpdateFactory();
            try
            {
                // Save is always called with a null transaction. Unlike Add, this method gives
                // callers no way to pass their own.
                this.Save(selectionFactory, result, null);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void DeleteResultByElementIDXML(string xml)
        {
            ResultDeleteByElementXMLSelectionFactory selectionFactory = new ResultDeleteByElementXMLSelectionFactory();
            try
            {
                // The XML string is the only argument. The command runs through the inherited
                // Remove, the route the remaining XML methods below also take.
                this.Remove(selectionFactory, xml);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void DeleteResultByIDs(string IDs, DbTransaction dbTransaction = null)
        {
            ResultDeleteByIDsSelectionFactory selectionFactory = new ResultDeleteByIDsSelectionFactory();
            try
            {
                // Both the IDs string and the optional transaction are forwarded to Remove.
                this.Remove(selectionFactory, IDs, dbTransaction);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        
        public void DeleteResultBySampleIDXML(string xml)
        {
            ResultDeleteBySampleXMLSelectionFactory selectionFactory = new ResultDeleteBySampleXMLSelectionFactory();
            try
            {
                this.Remove(selectionFactory, xml);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void InsertResultXML(string xml)
        {
            ResultInsertXMLFactory selectionFactory = new ResultInsertXMLFactory();
            try
            {
                // Although the factory's name speaks of an insert, the call used is Remove, as in
                // the XML deletes. Nothing is returned to the caller.
                this.Remove(selectionFactory, xml);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void InsertJobStandardEntries(string xml)
        {
            JobStandardEntriesInsertXML selectionFactory = new JobStandardEntriesInsertXML();
            try
            {
                // The factory is named JobStandardEntriesInsertXML and is used here as both the
                // command and the error name mapper.
                this.Remove(selectionFactory, xml);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void InsertResultIntegrationXML(string xml)
        {
            ResultIntegrationInsertFactory selectionFactory = new ResultIntegrationInsertFactory();
            try
            {
                // Same route as InsertResultXML: one XML string passed to Remove with its own
                // factory.
                this.Remove(selectionFactory, xml);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void InsertResultIntegrationResultXML(string xml)
        {
            ResultIntegrationInsertResultFactory selectionFactory = new ResultIntegrationInsertResultFactory();
            try
            {
                // A separate factory from the integration insert above. The two methods differ
                // only in the factory they pass.
                this.Remove(selectionFactory, xml);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }


        public void UpdateResultXML(string xml)
        {
            ResultUpdateXMLFactory selectionFactory = new ResultUpdateXMLFactory();
            try
            {
                // Update-by-XML also runs through Remove, so no updated rows are read back.
                this.Remove(selectionFactory, xml);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

    

        public void ResultInstrumentUpdateXML(string xml, int startSampleSequanceFromJob, int numberOfSampleSkipfromRaw, int numberofSampleCount, long jobID)
        {
            // Here the factory is typed on an identity, not on a string, because the command needs
            // more than the XML.
            ISelectionFactory<ResultInstrumentUpdateXMLIdentity> selectionFactory = new ResultInstrumentUpdateXMLFactory();
            try
            {
                // The XML comes first in the identity and jobID last, in parameter order. The
                // three counts are passed through unchecked, so zero or negative values reach the
                // command as they are.
                ResultInstrumentUpdateXMLIdentity identity = new ResultInstrumentUpdateXMLIdentity(xml, startSampleSequanceFromJob, numberOfSampleSkipfromRaw, numberofSampleCount, jobID);
                // ResultDeleteBySampleIDFactory serves as the row factory for FindOne, and the
                // returned Result is dropped.
                FindOne(selectionFactory, new ResultDeleteBySampleIDFactory(), identity);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }


        public void UpdateResultXMLBalance(string xml)
        {
            ResultUpdateXMLBalanceFactory selectionFactory = new ResultUpdateXMLBalanceFactory();
            try
            {
                // Like UpdateResultXML, this sends one XML string through Remove, using the
                // balance factory.
                this.Remove(selectionFactory, xml);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void UpdateResultXMLStatus(string xml)
        {
            ResultUpdateXMLStatusFactory selectionFactory = new ResultUpdateXMLStatusFactory();
            try
            {
                // This follows the same pattern with the status factory. No result comes back to
                // the caller.
                this.Remove(selectionFactory, xml);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void CreateJobResults(long jobID, long auditID)
        {
            ISelectionFactory<Tuple<long, long>> selectionFactory = new CreateJobResultFactory();
            // Item1 is the job ID and Item2 the audit ID. A Tuple exposes only positional items,
            // so swapping them would change what the factory reads.
            var identity = new Tuple<long, long>(jobID, auditID);
            try
            {
                // The list Find returns is discarded, so the caller gets no rows back from this
                // command.
                Find(selectionFactory, new GetResultSearchFactory(), identity);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void CreateJobTestsAndResultsWithTestInfoXML(long jobID, string testInfoXML, long auditID)
        {
            ISelectionFactory<Tuple<long, string, long>> selectionFactory = new CreateJobTestsAndResultsWithTestInfoXMLFactory();
            // The tuple holds the job ID, the test info XML and the audit ID, in that order,
            // matching the parameters.
            var identity = new Tuple<long, string, long>(jobID, testInfoXML, auditID);
            try
            {
                // As in CreateJobResults, the mapped rows are thrown away after Find returns.
                Find(selectionFactory, new GetResultSearchFactory(), identity);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public List<Result> GetResultsByClientMappingSamples(int clientID)
        {
            ISelectionFactory<int> selectionFactory = new GetResultsByClientMappingSamplesSelectionFactory();

            try
            {
                // The int clientID is the whole identity, so the factory is typed
                // ISelectionFactory<int>.
                return Find(selectionFactory, new GetResultsByClientMappingSamplesFactory(), clientID);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }
        public List<Result> GetResultBySampleID(long sampleID)
        {
            ISelectionFactory<long> selectionFactory = new GetResultBySampleIDSelectionFactory();

            try
            {
                // Unlike GetResultByResultID, this lookup goes through Find and returns a list, so
                // any number of rows may come back.
                return Find(selectionFactory, new GetResultBySampleIDFactory(), sampleID);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }

        public void ResultReportInsertXML(string xml, long jobID)
        {
            IDeleteFactory<InsertResultReportingXMLIdentity> selectionFactory = new InsertResultReportingXMLSelectionFactory();
            try
            {
                // The identity takes jobID before xml, the reverse of the parameter order. The
                // command runs through Remove with an IDeleteFactory typed on that identity.
                InsertResultReportingXMLIdentity identity = new InsertResultReportingXMLIdentity(jobID, xml);
                Remove(selectionFactory, identity);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public void ResultReportInsert(long jobID, int samplecategoryID, string samplecategoryList)
        {
            IDeleteFactory<InsertResultReportingIdentity> selectionFactory = new InsertResultReportingFactory();
            try
            {
                // Here the identity order matches the parameters: job, sample category ID, then
                // the category list string.
                InsertResultReportingIdentity identity = new InsertResultReportingIdentity(jobID, samplecategoryID, samplecategoryList);
                Remove(selectionFactory, identity);
            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }
        }

        public List<Result> CreateAndGetResults(string resultsXML)
        {
            ISelectionFactory<string> selectionFactory = new CreateAndGetResultsSelectionFactory();
            try
            {
                // The XML string is the identity. Whatever rows the command yields are mapped by
                // CreateAndGetResultsFactory and returned.
                return Find(selectionFactory, new CreateAndGetResultsFactory(), resultsXML);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }

        public List<Result> ProcessManyResultXML(string itemXML, DbTransaction dbTransaction = null)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManyResultXMLSelectionFactory();
            try
            {
                // This takes an optional transaction like the list lookups above and returns the
                // rows mapped by ProcessManyResultXMLFactory.
                return Find(selectionFactory, new ProcessManyResultXMLFactory(), itemXML, dbTransaction);

            }
            catch (SqlException sqlEx)
            {
                this.HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<Result>();
        }

        /// <summary>
        /// Turns a SqlException into a repository exception and never returns normally. Only a
        /// user-raised error number is examined further, and its State selects validation or
        /// concurrency handling. The mapper is the factory the caller used, so a parameter name is
        /// translated in the context of that command.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: //Business Validation Exception  
                        // The first error's message is split at every colon. The part before the
                        // first colon is treated as a database parameter name and mapped to a
                        // Result property, and the part after it becomes the message. For example,
                        // "@ElementID:Value required" gives "@ElementID" and "Value required". The
                        // message must contain a colon for the second piece to exist, and any text
                        // after a second colon is not used.
                        string[] processedError = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(processedError[0]), processedError[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError: //Concurrency Exception
                        // Both the SQL message and the original SqlException are handed to the new
                        // exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // This is reached for any other error number, and for a user-raised error whose State
            // matches neither case, since the switch has no default.
            throw new RepositoryFailureException(ex);
        }
        
    }



}
