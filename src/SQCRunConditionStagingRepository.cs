using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A repository class for performing database operations that are relevant
    /// to SQCRunConditionStaging business entities.
    /// </summary>
    public sealed class SQCRunConditionStagingRepository : Repository<SQCRunConditionStaging>
    {
        /// <summary>
        /// Constructs a instance of the SQCRunConditionStagingRepository class.
        /// </summary>
        /// <param name="databaseName">The configuration name of the database that will 
        /// be recieving all the CRUD requests in the repository.</param>
        public SQCRunConditionStagingRepository(string databaseName)
            : base(databaseName)
        {
        }


        /// <summary>
        /// Fetch all SQCRunConditionStaging records.
        /// </summary>
        /// <returns>A List of SQCRunConditionStaging , never null.</returns>
        public List<SQCRunConditionStaging> GetAllFromSQCRunConditionStaging()
        {

            // Each method builds its factory before the try block so the same instance can be
            // handed to HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromSQCRunConditionStagingSelectionFactory();

            try
            {
                NullableIdentity identity = new NullableIdentity();
                return this.Find<NullableIdentity>(selectionFactory, new GetAllFromSQCRunConditionStagingFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                // HandleSqlException always throws, so the empty-list return below is reached only
                // by the compiler's flow analysis, never at run time.
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SQCRunConditionStaging>();
        }

        /// <summary>
        /// Gets a particular record from the SQCRunConditionStaging table.
        /// </summary>
        /// <returns>A SQCRunConditionStaging , never null.</returns>
        public SQCRunConditionStaging GetSQCRunConditionStagingBySQCRunConditionStagingID(long SQCRunConditionStagingIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetSQCRunConditionStagingBySQCRunConditionStagingIDSelectionFactory();
            try
            {
                // A missing row is handled by FindOne and the
                // GetSQCRunConditionStagingBySQCRunConditionStagingIDFactory; this method adds
                // nothing for that case.
                return this.FindOne<long>(selectionFactory, new GetSQCRunConditionStagingBySQCRunConditionStagingIDFactory(), SQCRunConditionStagingIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            // Reached only to satisfy the compiler, because the handler above always throws.
            return new SQCRunConditionStaging();
        }

        /// <summary>
        ///  Gets all records from SQCRunConditionStaging table based on the search parameters.
        /// </summary>
        /// <param name="SQCRunConditionStagingID">The search parameter SQCRunConditionStagingID, this is optional and can be null.</param>
        /// <param name="TestID">The search parameter TestID, this is optional and can be null.</param>
        /// <param name="Status">The search parameter Status, this is optional and can be null.</param>
        /// <param name="DivisionID">The search parameter DivisionID, this is optional and can be null.</param>
        /// <param name="LocationID">The search parameter LocationID, this is optional and can be null.</param>
        /// <param name="DigestCode">The search parameter DigestCode, this is optional and can be null.</param>
        /// <param name="InstrumentID">The search parameter InstrumentID, this is optional and can be null.</param>
        /// <param name="ProcessedBy">The search parameter ProcessedBy, this is optional and can be null.</param>
        /// <param name="ProcessedOn">The search parameter ProcessedOn, this is optional and can be null.</param>
        /// <param name="Flags">The search parameter Flags, this is optional and can be null.</param>
        /// <param name="currentPage">The current page, this is optional and can be null.</param>
        /// <param name="pageSize">The maximum number of items to return, this is optional and can be null.</param>
        /// <param name="sortBy">The sort by parameter , this is optional and can be null.</param>
        /// <returns>A List of SQCRunConditionStaging , never null.</returns>      
        public List<SQCRunConditionStaging> GetSQCRunConditionStagingSearch(long? sQCRunConditionStagingID, long? testID, string status, short? divisionID, int? locationID, string digestCode, int? instrumentID, string processedBy, DateTime? processedOn, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetSQCRunConditionStagingSearchIdentity> selectionFactory = new GetSQCRunConditionStagingSearchSelectionFactory();

            try
            {
                GetSQCRunConditionStagingSearchIdentity identity = new GetSQCRunConditionStagingSearchIdentity(sQCRunConditionStagingID, testID, status, divisionID, locationID, digestCode, instrumentID, processedBy, processedOn, flags, currentPage, pageSize, sortBy);
                // The search identity carries all thirteen arguments unchanged; paging and sorting
                // are applied by the procedure.
                return this.Find<GetSQCRunConditionStagingSearchIdentity>(selectionFactory, new GetSQCRunConditionStagingSearchFactory(), identity, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SQCRunConditionStaging>();
        }

        /// <summary>
        /// Inserts a SQCRunConditionStaging into the database.
        /// </summary>
        /// <param name="SQCRunConditionStaging">
        /// A SQCRunConditionStaging object.
        /// </param>
        public void Add(SQCRunConditionStaging sQCRunConditionStaging)
        {
            SQCRunConditionStagingInsertFactory factory = new SQCRunConditionStagingInsertFactory();
            try
            {
                // The base Add runs the insert and then SetNewID, so on success the passed entity
                // holds the generated key.
                this.Add(factory,sQCRunConditionStaging, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
                      
        }

        /// <summary>
        /// Removes a SQCRunConditionStaging from the database.
        /// </summary>
        /// <param name="SQCRunConditionStagingID">The identity key of the record
        /// to removeSQCRunConditionStaging from the database.</param>
        public void Remove(long SQCRunConditionStagingID)
        {
            IDeleteFactory<long> factory = new SQCRunConditionStagingDeleteFactory();
            try
            {
                this.Remove<long>(factory, SQCRunConditionStagingID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Performs an update on a SQCRunConditionStaging.
        /// </summary>
        /// <param name="SQCRunConditionStaging">
        /// A SQCRunConditionStaging business entity.
        /// </param>
        public void Save(SQCRunConditionStaging sQCRunConditionStaging)
        {

            SQCRunConditionStagingUpdateFactory factory = new SQCRunConditionStagingUpdateFactory();
            try
            {
                // An optimistic concurrency failure raised by the update procedure with state 2
                // becomes ConcurrencyViolationException through the handler below.
                this.Save(factory, sQCRunConditionStaging, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

        }

        /// <summary>
        /// Gets all records from SQCRunConditionStaging based on the parameters passed
        /// from the SQL stored procedure passed in.
        /// </summary>
        /// <returns>A List of SQCRunConditionStaging , never null.</returns>      
        public List<SQCRunConditionStaging> ProcessManySQCRunConditionStagingXML(string itemXML)
        {
            ISelectionFactory<string> selectionFactory = new ProcessManySQCRunConditionStagingXMLSelectionFactory();

            try
            {
                // The rows returned are the procedure's per-item results, built with the factory
                // that also reads ActionRequired.
                return this.Find<string>(selectionFactory, new ProcessManySQCRunConditionStagingXMLFactory(), itemXML, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<SQCRunConditionStaging>();
        }

        /// <summary>
        /// Formatts a SQLException and throws a more readable, friendly RepositoryExeption.
        /// <remarks>
        /// The obligatory factory object is passed to the method in the event that further error handling
        /// must be performed.  Otherwise, the factory object is ignored.
        /// </remarks>
        /// </summary>
        /// <param name="ex">The SQLException being handled by the repository.</param>
        /// <param name="factory">An obligatory factory.</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {

            // Number 50000 is what RAISERROR reports for a custom message without its own message
            // number; State then tells the kind of failure.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // user-defined exception, see exception number parameter value for RaisError in SQL server for details
            {
                switch (ex.State) // this is where we can sub-categorize exceptions
                {
                    case SQLServer.ErrorCodes.ValidationError: // Parameter validation failure
                        // Expects the first error message in the form "parameter:message", for
                        // example "status:Status is required" giving parameter "status" and
                        // message "Status is required"; a message without a colon makes
                        // parameters[1] throw IndexOutOfRangeException.
                        string[] parameters = ex.Errors[0].Message.Split(':');
                        // The parameter name must be one the mapper knows, or ArgumentException
                        // replaces the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parameters[0]), parameters[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: // optimistic concurrency violation
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    // Other states with number 50000 fall through and become a general failure
                    // like any other SqlException.
                    default:
                        break;
                }
            }

            // Every path ends in a throw, which is why callers may put unreachable returns after
            // calling this method.
            throw new RepositoryFailureException(ex);
        }
    }
}
