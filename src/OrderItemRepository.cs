/*
 * Serves as the public entry point for reading and writing order items. Each method creates the
 * factory for its stored procedure, calls the matching Repository base helper, and catches
 * SqlException. HandleSqlException turns a caught SqlException into a validation, concurrency or
 * general repository exception, and it throws on every path. So the return statements after each
 * catch exist only to satisfy the compiler and are never reached at run time.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Repository for OrderItem class.
    /// </summary>
    public sealed class OrderItemRepository : Repository<OrderItem> {
    #region Public Methods

        /// <summary>
        /// The database name is handed to the base Repository, which uses it for every later call.
        /// </summary>
        public OrderItemRepository(string databaseName) : base(databaseName) { }

            /// <summary>
        /// Returns all OrderItem objects.
        /// </summary>
        public List<OrderItem> GetAllFromOrderItem() {
            // The factory is declared before the try so the catch block can pass it to
            // HandleSqlException as the name mapper.
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromOrderItemSelectionFactory();

            try {
                NullableIdentity domainObject = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromOrderItemFactory(), domainObject, null);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }
            // This empty list is never returned in practice, because HandleSqlException always
            // throws.
            return new List<OrderItem>();
        }


            /// <summary>
            /// Returns a OrderItem by its key.
            /// </summary>
        public OrderItem GetOrderItemByOrderItemID(int OrderItemIDField) {
            ISelectionFactory<int> selectionFactory = new GetOrderItemByOrderItemIDSelectionFactory();

            try {
                // FindOne takes the key directly as the identity value.
                return FindOne(selectionFactory, new GetOrderItemByOrderItemIDFactory(), OrderItemIDField, null);
            } catch (SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }
            // This fresh, empty OrderItem is only a compile-time fallback. HandleSqlException
            // throws before it is reached.
            return new OrderItem();
        }


        /// <summary>
        /// Returns all OrderItem records that match search criteria.
        /// </summary>
        public List<OrderItem> GetOrderItemSearch(int? itemID, string invoiceNumber, decimal? salesTax, decimal? itemCost, decimal? actualCost, int? receivedQty, DateTime? receivedOn, string receivedBy, int? orderQty, string status, string partNumber, string lotNumber, string serialNumber, DateTime? expirationDate, int? inventoryID, bool? active, int? flags, int? orderID, int? currentPage, int? pageSize, string sortBy) {
            ISelectionFactory<GetOrderItemSearchIdentity> selectionFactory = new GetOrderItemSearchSelectionFactory();
            
            try {
                // Passes the arguments positionally in the same order as the identity constructor,
                // so a new criterion must be added at the same position in both signatures.
                GetOrderItemSearchIdentity domainObject = new GetOrderItemSearchIdentity(itemID, invoiceNumber, salesTax, itemCost, actualCost, receivedQty, receivedOn, receivedBy, orderQty, status, partNumber, lotNumber, serialNumber, expirationDate, inventoryID, active, flags, orderID, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetOrderItemSearchFactory(), domainObject, null);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<OrderItem>();
        }


        /// <summary>
        /// Adds OrderItem objects to the repository.
        /// </summary>
        public void Add(OrderItem orderItem) {
            // Held by its concrete type rather than the interface, so it can also be passed to
            // HandleSqlException as the mapper.
            OrderItemInsertFactory insertFactory = new OrderItemInsertFactory();

            try {
                Add(insertFactory, orderItem, null);
            } catch (SqlException ex) {
                HandleSqlException(ex, insertFactory);
            }
        }

        /// <summary>
        /// Removes OrderItem objects from the repository.
        /// </summary>
        public void Remove(int OrderItemID) {
            IDeleteFactory<int> deleteFactory = new OrderItemDeleteFactory();

            try {
                // Deletes by key alone, using the single-parameter factory.
                Remove(deleteFactory, OrderItemID, null);
            } catch (SqlException ex) {
                HandleSqlException(ex, deleteFactory);
            }
        }


        /// <summary>
        /// Saves updated OrderItem objects within the repository.
        /// </summary>
        public void Save(OrderItem orderItem) {
            OrderItemUpdateFactory updateFactory = new OrderItemUpdateFactory();

            try {
                // Save sends every column of the entity, including its key, through the update
                // factory.
                Save(updateFactory, orderItem, null);
            } catch (SqlException ex) {
                HandleSqlException(ex, updateFactory);
            }
        }

        
        /// <summary>
        /// Processes OrderItem records given as XML and returns the resulting OrderItem records.
        /// </summary>
        public List<OrderItem> ProcessManyOrderItemXML(string itemXML) {
            ISelectionFactory<string> selectionFactory = new ProcessManyOrderItemXMLSelectionFactory();
            
            try {
                // The XML string itself is the identity value handed to the selection factory.
                return Find(selectionFactory, new ProcessManyOrderItemXMLFactory(), itemXML, null);
            }
            catch (SqlException ex) {
                HandleSqlException(ex, selectionFactory);
            }
            return new List<OrderItem>();
        }


    #endregion Public Methods

    #region Private Methods

        /// <summary>
        /// Only SQL Server user-raised errors are examined, and the error State picks which
        /// exception to throw. For a validation error, the first error message is split at each
        /// colon. For example, "partNumber:Required" gives "partNumber", mapped to "PartNumber",
        /// and "Required". Only the text between the first and second colon becomes the message,
        /// and a message with no colon makes the index [1] throw IndexOutOfRangeException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper) {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError) {
                switch(ex.State) {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] tokenizationData = ex.Errors[0].Message.Split(new char[] { ':' });
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(tokenizationData[0]), tokenizationData[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError: 
                        // A concurrency violation keeps the full SqlException message and the
                        // original exception as its inner exception.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            // Every other number or state ends here, including user-raised errors whose State
            // matches neither case.
            throw new RepositoryFailureException(ex);
        }

    #endregion Private Methods

    }
}
