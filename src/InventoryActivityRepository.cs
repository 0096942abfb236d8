/*
 * Gives callers one class for reading and writing InventoryActivity records. For each operation it
 * pairs a command factory that builds a stored-procedure call with, for reads, a row factory that
 * turns result rows into entities, and hands them to the base class's generic Find, FindOne, Add,
 * Save or Remove. Every public method catches SqlException and routes it through
 * HandleSqlException, which always throws. That handler turns validation errors, concurrency
 * errors and other failures into repository exceptions. The factory passed to the handler doubles
 * as the name mapper, so validation errors name entity properties.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class for manipuating InventoryActivitys in the database.
    /// </summary>
    public sealed class InventoryActivityRepository : Repository<InventoryActivity>
    {        
        #region Constructors        
        
        /// <summary>
        /// The name goes to the base class unchanged. This class declares no fields of its own, and
        /// every method below creates fresh factories on each call.
        /// </summary>
        public InventoryActivityRepository(string databaseName): base(databaseName)
        { }        
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets all of the InventoryActivities in the database.
        /// </summary>
        public List<InventoryActivity> GetAllFromInventoryActivity()
        {
            var identity = new NullableIdentity();
            var factory = new GetAllFromInventoryActivityFactory();
            var selectionFactory = new GetAllFromInventoryActivitySelectionFactory();

            try
            {
                return Find<NullableIdentity>(selectionFactory, factory, identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }
            // C# requires a return on this path, but HandleSqlException throws on every path, so a
            // SqlException never results in this empty list; the same holds for the fallback
            // returns below.
            return new List<InventoryActivity>();
        }

        /// <summary>
        /// Gets a specific InventoryActivity from the database based on the InventoryActivityID
        /// </summary>
        public InventoryActivity GetInventoryActivityByInventoryActivityID(int InventoryActivityIDField)
        {
            var factory = new GetInventoryActivityByInventoryActivityIDFactory();
            var selectionFactory = new GetInventoryActivityByInventoryActivityIDSelectionFactory();

            try
            {
                // Whatever FindOne yields for an ID with no row is returned as is; this method
                // adds no check of its own.
                return FindOne<int>(selectionFactory, factory, InventoryActivityIDField);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new InventoryActivity();
        }

     
        /// <summary>
        /// Gets the InventoryActivities from the database that match the specified search parameters
        /// </summary>
        public List<InventoryActivity> GetInventoryActivitySearch(int? inventoryID, System.DateTime? transactionON, string transactionBy, string type, decimal? quantity, decimal? cost, string comment, string pONumber, System.DateTime? receivedOn, string receivedBy, string invoiceNumber, int? orderID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            var factory = new GetInventoryActivitySearchFactory();
            var selectionFactory = new GetInventoryActivitySearchSelectionFactory();

            try
            {
                // Arguments are forwarded positionally into the identity, so they must keep the
                // constructor's order.
                var identity = new GetInventoryActivitySearchIdentity(inventoryID, transactionON, transactionBy, type, quantity, cost, comment, pONumber, receivedOn, receivedBy, invoiceNumber, orderID, active, flags, currentPage, pageSize, sortBy);
                return Find<GetInventoryActivitySearchIdentity>(selectionFactory, factory, identity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<InventoryActivity>();
        }

     
        /// <summary>
        /// Adds a new InventoryActivity into the database
        /// </summary>
        public void Add(InventoryActivity inventoryActivity)
        {
            var factory = new InventoryActivityInsertFactory();

            try
            {
                // The insert factory passed here carries both the command builder and SetNewID,
                // which writes the generated key into inventoryActivity.
                Add(factory, inventoryActivity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Removes a InventoryActivity from the database
        /// </summary>
        public void Remove(int InventoryActivityID)
        {
            IDeleteFactory<int> factory = new InventoryActivityDeleteFactory();

            try
            {
                Remove<int>(factory, InventoryActivityID);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Saves changes to an InventoryActivity to the database
        /// </summary>
        public void Save(InventoryActivity inventoryActivity)
        {
            var factory = new InventoryActivityUpdateFactory();

            try
            {
                Save(factory, inventoryActivity);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }
        /// <summary>
        /// Passes one or more InventoryActivity items as XML to the database for processing.  
        /// </summary>
        /// <returns>A List containing the items returned by the database</returns>
        public List<InventoryActivity> ProcessManyInventoryActivityXML(string itemXML)
        {
            var factory = new ProcessManyInventoryActivityXMLFactory();
            var selectionFactory = new ProcessManyInventoryActivityXMLSelectionFactory();

            try
            {
                // The XML string is passed unchanged as the selection identity; this method
                // neither builds nor checks it.
                return Find<string>(selectionFactory, factory, itemXML);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectionFactory);
            }

            return new List<InventoryActivity>();
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Always ends in a throw. Only the validation and concurrency states of a user-raised
        /// error get specific exceptions; every other SqlException becomes
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                if (ex.State == SQLServer.ErrorCodes.ValidationError)
                {
                    // The first error's message is split at every colon. For example, "cost:must
                    // be positive" gives "cost", which is mapped to "Cost", with "must be
                    // positive" as the message. Text after a second colon is not used, because
                    // only parts[0] and parts[1] are read.
                    string[] parts = ex.Errors[0].Message.Split(new char[] { ':' });
                    throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(parts[0]), parts[1], ex);
                }
                else if (ex.State == SQLServer.ErrorCodes.ConcurrencyViolationError)
                {
                    // Keeps the full SqlException message and passes the original exception as the
                    // inner exception.
                    throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Reached for any error number other than the user-raised one, and for user-raised
            // errors whose state matches neither branch above.
            throw new RepositoryFailureException(ex);
        }
        #endregion
    }
}
