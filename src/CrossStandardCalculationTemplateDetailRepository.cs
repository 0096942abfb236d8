/*
 * Exposes read, insert, update, delete and bulk XML operations for
 * CrossStandardCalculationTemplateDetail. Each operation is paired with the factories that build
 * its command and, for reads, turn result rows into entities, and the work is delegated to the
 * generic base methods Find, FindOne, Add, Save and Remove. Every public method catches
 * SqlException and passes it, with the factory it used, to HandleSqlException. HandleSqlException
 * always throws, so a SqlException reaches callers only wrapped as RepositoryValidationException,
 * ConcurrencyViolationException or RepositoryFailureException, and the fallback returns after each
 * catch are never reached. Exceptions of other types propagate unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A concrete implementation of the CrossStandardCalculationTemplateDetail repository interface.
    /// </summary>
    public sealed class CrossStandardCalculationTemplateDetailRepository : Repository<CrossStandardCalculationTemplateDetail>
    {
        #region Constructors

        /// <summary>
        /// Creates a new repository instance.
        /// </summary>
        public CrossStandardCalculationTemplateDetailRepository(string databaseName) : base(databaseName) { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs the parameterless GetAll procedure. The NullableIdentity is only a placeholder
        /// argument, because the selection factory ignores it.
        /// </summary>
        public List<CrossStandardCalculationTemplateDetail> GetAllFromCrossStandardCalculationTemplateDetail()
        {
            // The factory is created before the try block so that the catch can pass it to
            // HandleSqlException as the name mapper. The other methods follow the same pattern.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromCrossStandardCalculationTemplateDetailSelectionFactory();
            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromCrossStandardCalculationTemplateDetailFactory(), nullableIdentity);
            }
            catch (SqlException e) { HandleSqlException(e, selectionFactory); }
            // This line is never reached at run time, because HandleSqlException always throws. It
            // exists only because a value-returning method must return on every path.
            return new List<CrossStandardCalculationTemplateDetail>();
        }

        /// <summary>
        /// Fetches a single row by key through FindOne. The selection factory binds the key as a
        /// 64-bit input parameter.
        /// </summary>
        public CrossStandardCalculationTemplateDetail GetCrossStandardCalculationTemplateDetailByCrossStandardCalculationTemplateDetailID(long CrossStandardCalculationTemplateDetailIDField)
        {
            ISelectionFactory<long> selectionFactory = new GetCrossStandardCalculationTemplateDetailByCrossStandardCalculationTemplateDetailIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetCrossStandardCalculationTemplateDetailByCrossStandardCalculationTemplateDetailIDFactory(), CrossStandardCalculationTemplateDetailIDField);
            }
            catch (SqlException e) { HandleSqlException(e, selectionFactory); }
            // Never reached, since HandleSqlException always throws. It is not the result for a
            // key that matches no row.
            return new CrossStandardCalculationTemplateDetail();
        }

        /// <summary>
        /// Every criterion is nullable and is copied unchanged into a search identity. Paging and
        /// sort values are forwarded as given, with no validation here.
        /// </summary>
        public List<CrossStandardCalculationTemplateDetail> GetCrossStandardCalculationTemplateDetailSearch(long? crossStandardCalculationTemplateDetailID, long? crossStandardCalculationTemplateID, int? dependentSchemeElementID, string dependentElementSymbol, int? schemeID, int? flags, int? locationID, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetCrossStandardCalculationTemplateDetailSearchIdentity> selectionFactory = new GetCrossStandardCalculationTemplateDetailSearchSelectionFactory();
            try
            {
                GetCrossStandardCalculationTemplateDetailSearchIdentity identity = new GetCrossStandardCalculationTemplateDetailSearchIdentity(crossStandardCalculationTemplateDetailID, crossStandardCalculationTemplateID, dependentSchemeElementID, dependentElementSymbol, schemeID, flags, locationID, currentPage, pageSize, sortBy);
                // Rows are built by the search factory, which reads an RCount column in addition
                // to the entity columns.
                return Find(selectionFactory, new GetCrossStandardCalculationTemplateDetailSearchFactory(), identity);
            }
            catch (SqlException e) { HandleSqlException(e, selectionFactory); }
            return new List<CrossStandardCalculationTemplateDetail>();
        }

        /// <summary>
        /// Inserts through the base Add using the insert factory. That factory also supplies
        /// SetNewID, which copies the generated key onto the passed entity.
        /// </summary>
        public void Add(CrossStandardCalculationTemplateDetail crossStandardCalculationTemplateDetail)
        {
            CrossStandardCalculationTemplateDetailInsertFactory insertFactory = new CrossStandardCalculationTemplateDetailInsertFactory();
            try
            {
                // With two arguments this call resolves to the base class's generic Add, not to
                // this one-argument method, so it does not recurse.
                Add(insertFactory, crossStandardCalculationTemplateDetail);
            }
            catch (SqlException e) { HandleSqlException(e, insertFactory); }
        }


        /// <summary>
        /// Deletes by key through the delete factory, which also acts as the mapper if the
        /// procedure raises an error.
        /// </summary>
        public void Remove(long CrossStandardCalculationTemplateDetailID)
        {
            IDeleteFactory<long> deleteFactory = new CrossStandardCalculationTemplateDetailDeleteFactory();
            try
            {
                Remove(deleteFactory, CrossStandardCalculationTemplateDetailID);
            }
            catch (SqlException e) { HandleSqlException(e, deleteFactory); }
        }

        /// <summary>
        /// Updates the CrossStandardCalculationTemplateDetail BO Detail.
        /// </summary>
        /// <param name="crossStandardCalculationTemplateDetail">CrossStandardCalculationTemplateDetail BO to base the update on.</param>
        public void Save(CrossStandardCalculationTemplateDetail crossStandardCalculationTemplateDetail)
        {
            // The update factory binds every property, including the key, so the entity must carry
            // the key of the row to be changed.
            CrossStandardCalculationTemplateDetailUpdateFactory updateFactory = new CrossStandardCalculationTemplateDetailUpdateFactory();
            try
            {
                Save(updateFactory, crossStandardCalculationTemplateDetail);
            }
            catch (SqlException e) { HandleSqlException(e, updateFactory); }
        }

        /// <summary>
        /// Passes the XML string unchanged to the bulk-insert procedure and returns the rows it
        /// produces. Nothing here checks the shape of the XML.
        /// </summary>
        public List<CrossStandardCalculationTemplateDetail> InsertManyCrossStandardCalculationTemplateDetailXML(string objectsXML)
        {
            ISelectionFactory<string> selectionFactory = new InsertManyCrossStandardCalculationTemplateDetailXMLSelectionFactory();
            try
            {
                return Find(selectionFactory, new InsertManyCrossStandardCalculationTemplateDetailFactory(), objectsXML);
            }
            catch (SqlException e) { HandleSqlException(e, selectionFactory); }
            return new List<CrossStandardCalculationTemplateDetail>();
        }

        public void UpdateManyCrossStandardCalculationTemplateDetailXML(string objectsXML)
        {
            ISelectionFactory<string> selectionFactory = new UpdateManyCrossStandardCalculationTemplateDetailXMLSelectionFactory();
            try
            {
                 // Runs through Find and discards the returned list, so any rows the procedure
                 // returns are not given to the caller.
                 Find(selectionFactory, new UpdateManyCrossStandardCalculationTemplateDetailFactory(), objectsXML);
            }
            catch (SqlException e) { HandleSqlException(e, selectionFactory); }
        }

        public List<CrossStandardCalculationTemplateDetail> GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(string fieldIDs, string fieldName)
        {
            // The identity is built outside the try block. Its constructor only assigns the two
            // strings, so it cannot raise a SqlException.
            GetCrossStandardCalculationTemplateDetailByFieldIdentity identity = new GetCrossStandardCalculationTemplateDetailByFieldIdentity(fieldIDs, fieldName);
            ISelectionFactory<GetCrossStandardCalculationTemplateDetailByFieldIdentity> selectionFactory = new GetManyCrossStandardCalculationTemplateDetailsByFieldIDsSelectionFactory();
            try
            {
                return Find(selectionFactory, new GetManyCrossStandardCalculationTemplateDetailsByFieldIDsFactory(), identity);
            }
            catch (SqlException e) { HandleSqlException(e, selectionFactory); }
            return new List<CrossStandardCalculationTemplateDetail>();
        }


        #region Private Methods
        /// <summary>
        /// Handle a SqlException by inspecting the Number and State properties on the provided exception instance to determine 
        /// what type of error has occurred and wrap it into a domain specific exception. (USP Throw error state is used to make the decision about the type of exception)
        /// </summary>
        /// <param name="ex">SqlException instance.</param>
        /// <param name="mapper">IDbToBusinessEntityNameMapper instance used to map db parameter names to entity object properties.</param>
        /// <exception cref="RepositoryValidationException">
        /// Throws RepositoryValidationException in case of Domain fault
        /// </exception>
        /// <exception cref="ConcurrencyViolationException">
        /// Throws ConcurrencyViolationException in case of data concurrency exception
        /// </exception>
        /// <exception cref="RepositoryFailureException">
        /// Throws RepositoryFailureException in any other case
        /// </exception>

        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only user-raised errors are classified further. Every other SQL error number goes
            // straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) // Generic Error Number raised by user code
            {
                // The error State selects the exception type. Any state other than the two handled
                // ones leaves the switch without throwing and reaches the final throw.
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError: // Domain errors
                        {
                            // The first error's message is split on ':'. For example,
                            // "equation:Value required" gives part 0 "equation", which maps to
                            // "Equation", and part 1 "Value required", which becomes the
                            // validation text. From "a:b:c" only "b" is kept as the message.
                            string[] strException = ex.Errors[0].Message.Split(':');
                            // The mapper is the factory of the failing operation, so a name that
                            // factory does not know raises its ArgumentException instead.
                            throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(strException[0]), strException[1], ex);
                        }
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // Keeps the full SQL message and passes the original exception as the
                        // inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Reached for every unclassified error. The SqlException is wrapped, never rethrown as
            // is.
            throw new RepositoryFailureException(ex);
        }

        #endregion //Private Methods
        #endregion //Public Methods
    }
}
