/*
 * Repository for Test entities that turns each public call into a stored-procedure round trip
 * through the base Repository. A selection, insert, update or delete factory builds the command,
 * and a domain-object factory turns the returned rows into Test objects. A filter value carries
 * the call's inputs. Each public method catches only SqlException and hands it to
 * HandleSqlException together with the factory that built the command, and gets back a validation,
 * concurrency or general repository exception. Because that factory doubles as the name mapper, a
 * database validation error is reported against the matching Test property, while other exception
 * types pass through unchanged.
 */
#pragma warning disable 1591

namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Collections.Generic;
    using System.Data.Common;
    using Bravenor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
	
	/// <summary>
	/// Sealed repository bound to the Test business entity; the inherited Find, FindOne, Add, Save
	/// and Remove do the database work, and this class wraps them with typed signatures and SQL
	/// error translation.
	/// </summary>
	public sealed class TestRepository : Repository<BraveNor.LIMS.DAL.BusinessEntities.Test>
	{
        /// <summary>
        /// The database name goes to the base Repository unchanged; this class declares no fields
        /// of its own.
        /// </summary>
        public TestRepository(string databaseName)
            : base(databaseName)
        {
        }

        /// <summary>
        /// Fetches all Test rows through a selection factory whose filter value is a fresh
        /// NullableIdentity.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Test> GetAllFromTest()
        {
            // Created outside the try so the catch block can hand this same factory to
            // HandleSqlException as the parameter-name mapper.
            var selectionFactory = new GetAllFromTestSelectionFactory();

            try
            {
                var filterValue = new NullableIdentity();
                return this.Find(selectionFactory, new GetAllFromTestFactory(), filterValue);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // C# flow analysis cannot see that HandleSqlException throws on every path, so a
            // return is still required here; at run time the catch always ends in a throw.
            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
        
        /// <summary>
        /// Looks up one Test by its key through FindOne rather than Find, so a single entity is
        /// returned instead of a list.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.Test GetTestByTestID(long testIDField)
        {
            var selectionFactory = new GetTestByTestIDSelectionFactory();

            try
            {
                return this.FindOne(selectionFactory, new GetTestByTestIDFactory(), testIDField);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            // Present only to satisfy flow analysis; HandleSqlException never returns normally.
            return new BraveNor.LIMS.DAL.BusinessEntities.Test();
        }
        /// <summary>
        /// The IDs arrive as one string whose format is decided by the GetManyTestsByTestIDs
        /// selection factory and its procedure.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Test> GetManyTestsByTestIDs(string testIDs)
        {
            var selectionFactory = new GetManyTestsByTestIDsSelectionFactory();

            try
            {
                return this.Find(selectionFactory, new GetManyTestsByTestIDsFactory(), testIDs);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
		/// <summary>
		/// The optional transaction is forwarded to Find unchanged, so a caller already inside a
		/// transaction can read within it.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.Test> GetManyTestsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetManyTestsBySampleIDsSelectionFactory();

            try
            {
                return this.Find(selectionFactory, new GetManyTestsBySampleIDsFactory(), sampleIDs, dbTransaction);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
        /// <summary>
        /// Reuses GetManyTestsBySampleIDsFactory to read rows, so the many-JSON-sample-IDs
        /// procedure must return the columns that factory expects.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Test> GetManyTestsByJsonSampleIDs(string jsonSampleIds, bool? checkJob, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetManyTestsByManyJsonSampleIDsSelectionFactory();

            try
            {
                // Packs the JSON ID string and the optional checkJob flag into a value tuple, so
                // the selection factory's filter type is (string, bool?).
                return this.Find(selectionFactory, new GetManyTestsBySampleIDsFactory(), (jsonSampleIds, checkJob), dbTransaction);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
        public List<BraveNor.LIMS.DAL.BusinessEntities.Test> GetManyTestsBySampleID(long sampleID, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetManyTestsBySampleIDSelectionFactory();

            try
            {
                // The filter is a Tuple<long, string> pairing the id with the literal "Sample"; it
                // differs from the value tuple used above, so the two selection factories take
                // different filter types while sharing one row factory.
                return this.Find(selectionFactory, new GetManyTestsBySampleIDsFactory(), Tuple.Create(sampleID, "Sample"), dbTransaction);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
        public List<BraveNor.LIMS.DAL.BusinessEntities.Test> GetTestsBySampleIDsAndSchemeIDs(string sampleIds, string schemeIds)
        {
            var selectionFactory = new Bravenor.LIMS.DAL.DataAccess.GetTestsBySampleIDsAndSchemeIDsSelectionFactory();

            try
            {
                // Both ID strings are wrapped in one identity object because Find takes a single
                // filter value.
                var filterValue = new Bravenor.LIMS.DAL.DataAccess.GetTestsBySampleIDsAndSchemeIDsIdentity(sampleIds, schemeIds);
                return this.Find(selectionFactory, new Bravenor.LIMS.DAL.DataAccess.GetTestsBySampleIDsAndSchemeIDsFactory(), filterValue);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
		/// <summary>
		/// Search with one optional criterion per argument plus paging through currentPage and
		/// pageSize and ordering through sortBy; the search procedure decides how null criteria are
		/// handled.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.Test> GetTestSearch(long? testID,
			int? locationID,
			long? jobID,
			long? sampleID,
			int? suiteID,
			int? suiteReplicateCount,
			int? statusID,
			int? sequenceNo,
			DateTime? dateStarted,
			string startedBy,
			DateTime? dateFinished,
			string finishedBy,
			DateTime? dateApproved,
			string approvedBy,
			DateTime? reportedOn,
			string reportedBy,
			string reportedName,
			DateTime? invoicedOn,
			string invoicedBy,
			DateTime? cancelledOn,
			string cancelledBy,
			int? flag,
			int? analysisLocationID,
			string pendingSignOffBy,
			DateTime? pendingSignOffOn,
			string assignedSupervisor,
			string createdBy,
			DateTime? createdOn,
			string lastUpdatedBy,
			DateTime? lastUpdatedOn,
			int? currentPage,
			int? pageSize,
			string sortBy,
			string testRunBy,
			string standardRevNo,
			int? preFormedHeaderID,
			string analysisCode)
        {
            var selectionFactory = new GetTestSearchSelectionFactory();

            try
            {
                // Arguments are positional and many share a type, so their order must match the
                // GetTestSearchIdentity constructor exactly. Swapping two string or DateTime?
                // arguments would still compile but send each value under the wrong criterion.
                var filterValue = new GetTestSearchIdentity(testID, locationID, jobID, sampleID, suiteID, suiteReplicateCount, statusID, sequenceNo, dateStarted, startedBy, dateFinished, finishedBy, dateApproved, approvedBy, reportedOn, reportedBy, reportedName, invoicedOn, invoicedBy, cancelledOn, cancelledBy, flag, analysisLocationID, pendingSignOffBy, pendingSignOffOn, assignedSupervisor, createdBy, createdOn, lastUpdatedBy, lastUpdatedOn, currentPage, pageSize, sortBy, testRunBy, standardRevNo, preFormedHeaderID, analysisCode);
                return this.Find(selectionFactory, new GetTestSearchFactory(), filterValue);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
        /// <summary>
        /// Inserts through TestInsertFactory, optionally inside the caller's transaction; SQL
        /// errors are translated with the insert factory as the mapper, so validation messages name
        /// Test properties.
        /// </summary>
        public void Add(BraveNor.LIMS.DAL.BusinessEntities.Test test, DbTransaction dbTransaction = null)
        {
            var insertFactory = new TestInsertFactory();
            try
            {
                this.Add(insertFactory, test, dbTransaction);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, insertFactory);
            }
        }
	    /// <summary>
	    /// Deletes by key only; unlike Add and Save it takes no transaction argument, so it cannot
	    /// join a caller's transaction through this method.
	    /// </summary>
	    public void Remove(long testID)
        {
            var deleteFactory = new TestDeleteFactory();
            try
            {
                this.Remove(deleteFactory, testID);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, deleteFactory);
            }
        }
        /// <summary>
        /// Updates through TestUpdateFactory, which sends each mapped column of the entity to
        /// UpdateTest and also maps those parameter names back for validation errors.
        /// </summary>
        public void Save(BraveNor.LIMS.DAL.BusinessEntities.Test test, DbTransaction dbTransaction = null)
        {
            var updateFactory = new TestUpdateFactory();
            try
            {
                this.Save(updateFactory, test, dbTransaction);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, updateFactory);
            }
        }

        /// <summary>
        /// Always throws. Only user-raised errors, where Number equals SqlUserRaisedError, are
        /// split further by State: ValidationError and ConcurrencyViolationError get their own
        /// exception types. Any other state or error number ends in RepositoryFailureException
        /// wrapping the original.
        /// </summary>
        private void HandleSqlException(System.Data.SqlClient.SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message is read as parameter:text. For example,
                        // "sampleID:Sample not found" splits into "sampleID" and "Sample not
                        // found", giving a RepositoryValidationException for property SampleID
                        // when TestUpdateFactory is the mapper. Any text after a second colon is
                        // dropped, since only details[1] is used.
                        var details = ex.Errors[0].Message.Split(':');
                        // For the mappers shown, an unknown name makes the mapper throw
                        // ArgumentException, which then escapes in place of the validation
                        // exception.
                        var businessEntityPropertyName = mapper.MapDbParameterToBusinessEntityProperty(details[0]);
                        throw new RepositoryValidationException(businessEntityPropertyName, details[1], ex);

                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);

                    // Other states fall through to the general failure thrown below.
                    default:
                        break;
                }
            }

            throw new RepositoryFailureException(ex);
        }

        /// <summary>
        /// Reads one job's tests with GetTestByJobIDsFactory; GetManyTestsByJobIDs and
        /// GetTestsByBatchID reuse that row factory, so all three procedures must return columns it
        /// can read.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Test> GetTestByJobID(long jobIDField, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetTestByJobIDsSelectionFactory();

            try
            {
				return this.Find(selectionFactory, new GetTestByJobIDsFactory(), jobIDField, dbTransaction);
			}
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
		
		
        /// <summary>
        /// Takes the job IDs as one JSON string and pairs a many-jobs selection factory with the
        /// single-job row factory.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Test> GetManyTestsByJobIDs(string jsonJobIds, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetManyTestsByManyJobIDsSelectionFactory();

            try
            {
				return this.Find(selectionFactory, new GetTestByJobIDsFactory(), jsonJobIds, dbTransaction);
			}
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
		/// <summary>
		/// The value passed as jobIDField goes to the batch selection factory; the rows are read
		/// with the job row factory.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.Test> GetTestsByBatchID(long jobIDField, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new GetTestByBatchIDSelectionFactory();

            try
            {
				return this.Find(selectionFactory, new GetTestByJobIDsFactory(), jobIDField, dbTransaction);
			}
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
		/// <summary>
		/// Passes an XML string through the CreateAndGetTests selection factory and returns the
		/// rows it yields as Tests.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.Test> CreateAndGetTests(string testsXML)
        {
            var selectionFactory = new CreateAndGetTestsSelectionFactory();

            try
            {
                return this.Find(selectionFactory, new CreateAndGetTestsFactory(), testsXML);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
        /// <summary>
        /// Takes an XML string and an optional transaction; ProcessManyTestXMLFactory reads the
        /// rows, and UpdateTestsXML and CreateTestsAndResults reuse it.
        /// </summary>
        public List<BraveNor.LIMS.DAL.BusinessEntities.Test> ProcessManyTestXML(string itemXML, DbTransaction dbTransaction = null)
        {
            var selectionFactory = new ProcessManyTestXMLSelectionFactory();
            
            try
            {
                return this.Find(selectionFactory, new ProcessManyTestXMLFactory(), itemXML, dbTransaction);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();
        }
        public List<BraveNor.LIMS.DAL.BusinessEntities.Test> UpdateTestsXML(string strXML)
        {
            // TestUpdateXMLFactory both builds the UpdateTestsXML command and acts as error
            // mapper, so a validation error maps cleanly only if it names the XML parameter.
            var selectionFactory = new TestUpdateXMLFactory();
        
            try
            {
        
                return this.Find(selectionFactory, new ProcessManyTestXMLFactory(), strXML);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }
        
            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();

        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.Test> CreateTestsAndResults(string testXML, string createResultFrom)
        {
            var selectionFactory = new GetManyByIDSSelectionFactory();

            try
            {
                // The identity carries the XML, the createResultFrom value, the literal operation
                // name "CreateTestsAndResults" and an empty fourth value; the shared GetManyByIDS
                // selection factory receives all four.
                var filterValue = new GetManyByIDSSearchIdentity(testXML, createResultFrom, "CreateTestsAndResults", "");
                return this.Find(selectionFactory, new ProcessManyTestXMLFactory(), filterValue);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                this.HandleSqlException(ex, selectionFactory);
            }

            return new List<BraveNor.LIMS.DAL.BusinessEntities.Test>();

        }

    }

}
#pragma warning restore 1591
