/*
 * Reads and writes InvoiceCalConfigCostItemIdentify records through the base Repository. Each
 * public method creates the factory for its operation and passes it, together with a key, identity
 * or entity, to Find, FindOne, Add, Remove or Save, catching only SqlException. That exception is
 * handed to HandleSqlException along with the same factory, which also serves as the name mapper,
 * so a database parameter name in an error can be turned into its entity property. Exceptions of
 * other types pass through untouched.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class InvoiceCalConfigCostItemIdentifyRepository : Repository<InvoiceCalConfigCostItemIdentify>
    {
        public InvoiceCalConfigCostItemIdentifyRepository(string databaseName)
            : base(databaseName)
        {
        }
        /// <summary>
        /// Gets all InvoiceCalConfigCostItemIdentify 
        /// </summary>
        public List<InvoiceCalConfigCostItemIdentify> GetAllFromInvoiceCalConfigCostItemIdentify()
        {
            // The factory is declared before the try so the catch block can pass it on as the
            // mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromInvoiceCalConfigCostItemIdentifySelectionFactory();
            try
            {
                // The procedure takes no inputs; an empty NullableIdentity only fills the identity
                // argument.
                var identity = new NullableIdentity();
                return Find(factory,
                           new GetAllFromInvoiceCalConfigCostItemIdentifyFactory(),
                           identity,
                           null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }

            return new List<InvoiceCalConfigCostItemIdentify>();
        }
        /// <summary>
        /// Gets InvoiceCalConfigCostItemIdentify by InvoiceCalConfigDetailID
        /// </summary>
        public List<InvoiceCalConfigCostItemIdentify> GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigDetailID(int invoiceCalConfigDetailID)
        {
            ISelectionFactory<int> factory = new GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigDetailIDSelectionFactory();
            try
            {
                // Rows are built with the GetAll row factory, so this procedure must return the
                // columns that factory reads.
                return Find(factory,
                           new GetAllFromInvoiceCalConfigCostItemIdentifyFactory(),
                           invoiceCalConfigDetailID,
                           null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }

            return new List<InvoiceCalConfigCostItemIdentify>();
        }
        /// <summary>
        /// Gets InvoiceCalConfigCostItemIdentify by InvoiceCalConfigDetailID
        /// </summary>
        public List<InvoiceCalConfigCostItemIdentify> GetInvoiceCalConfigCostItemIdentify(int invoiceCalConfigDetailID, int locationID)
        {
            ISelectionFactory<GetInvoiceCalConfigCostItemIdentifySearchIdentity> factory = new GetInvoiceCalConfigCostItemIdentifySearchSelectionFactory();
            try
            {
                // Arguments follow the constructor's order: identify id, detail id, table name,
                // field name, location id, current page, page size, sort by. Only the second and
                // fifth are filled, so paging and sort inputs reach the procedure as null.
                var identity = new GetInvoiceCalConfigCostItemIdentifySearchIdentity(null, invoiceCalConfigDetailID, null, null, locationID, null, null, null);
                return Find(factory,
                           new GetInvoiceCalConfigCostItemIdentifySearchFactory(),
                           identity,
                           null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }

            return new List<InvoiceCalConfigCostItemIdentify>();
        }

        /// <summary>
        /// Gets InvoiceCalConfigCostItemIdentify by InvoiceCalConfigCostItemIdentifyID
        /// </summary>
        public InvoiceCalConfigCostItemIdentify GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyID(Int32 InvoiceCalConfigCostItemIdentifyIDField)
        {
            ISelectionFactory<Int32> factory = new GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyIDSelectionFactory();
            try
            {
                // FindOne returns a single entity instead of a list; what it does when no row
                // matches is decided by the base Repository.
                return FindOne(factory,
                           new GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyIDFactory(),
                           InvoiceCalConfigCostItemIdentifyIDField,
                           null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }

            return new InvoiceCalConfigCostItemIdentify();
        }
        /// <summary>
        /// Search InvoiceCalConfigCostItemIdentify by parameters
        /// </summary>
        public List<InvoiceCalConfigCostItemIdentify> GetInvoiceCalConfigCostItemIdentifySearch(Int32? invoiceCalConfigCostItemIdentifyID, Int32? invoiceCalConfigDetailID, String tableName, String fieldName, Int32? locationID, Int32? currentPage, Int32? pageSize, String sortBy)
        {
            ISelectionFactory<GetInvoiceCalConfigCostItemIdentifySearchIdentity> factory = new GetInvoiceCalConfigCostItemIdentifySearchSelectionFactory();
            try
            {
                // All eight inputs pass through unchanged, and any null stays null in the
                // identity.
                var identity = new GetInvoiceCalConfigCostItemIdentifySearchIdentity(invoiceCalConfigCostItemIdentifyID, invoiceCalConfigDetailID, tableName, fieldName, locationID, currentPage, pageSize, sortBy);
                return Find(factory,
                           new GetInvoiceCalConfigCostItemIdentifySearchFactory(),
                           identity,
                           null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, factory);
            }

            return new List<InvoiceCalConfigCostItemIdentify>();
        }
        /// <summary>
        /// Add InvoiceCalConfigCostItemIdentify 
        /// </summary>
        public void Add(InvoiceCalConfigCostItemIdentify invoiceCalConfigCostItemIdentify)
        {
            var domainObjectInsertFactory = new InvoiceCalConfigCostItemIdentifyInsertFactory();
            try
            {
                // Calls the base Add overload that takes the insert factory; this one-argument Add
                // only adds the SqlException handling around it.
                Add(domainObjectInsertFactory,
                    invoiceCalConfigCostItemIdentify,
                    null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, domainObjectInsertFactory);
            }
        }
        /// <summary>
        /// Remove InvoiceCalConfigCostItemIdentify 
        /// </summary>
        public void Remove(Int32 InvoiceCalConfigCostItemIdentifyID)
        {
            IDeleteFactory<Int32> domainObjectDeleteFactory = new InvoiceCalConfigCostItemIdentifyDeleteFactory();
            try
            {
                // Only the key is sent; the entity is not loaded before removal.
                Remove(domainObjectDeleteFactory,
                    InvoiceCalConfigCostItemIdentifyID,
                    null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, domainObjectDeleteFactory);
            }
        }
        /// <summary>
        /// Save InvoiceCalConfigCostItemIdentify 
        /// </summary>
        public void Save(InvoiceCalConfigCostItemIdentify invoiceCalConfigCostItemIdentify)
        {
            var domainObjectUpdateFactory = new InvoiceCalConfigCostItemIdentifyUpdateFactory();
            try
            {
                // The update factory sends every column, so a field left null on the entity is
                // sent as a parameter without a value rather than being left out.
                Save(domainObjectUpdateFactory,
                     invoiceCalConfigCostItemIdentify,
                     null);
            }
            catch (SqlException sqlEx)
            {
                HandleSqlException(sqlEx, domainObjectUpdateFactory);
            }
        }
        /// <summary>
        /// Handle SQl exceptions in Repository
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // Only a user-raised error carries a State that is examined; any other error number
            // goes straight to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                // State selects the kind of error: the validation state becomes
                // RepositoryValidationException, the concurrency state becomes
                // ConcurrencyViolationException, and any other state leaves the switch for the
                // failure exception below.
                switch (ex.State)
                {
                    // validation errors
                    case SQLServer.ErrorCodes.ValidationError:
                        // The first error's message must take the form name:text. For
                        // "tableName:Required", the update factory's mapper gives "TableName" and
                        // the text is "Required". The message needs at least one colon, and any
                        // text after a second colon is dropped; a name the mapper does not know
                        // makes it throw ArgumentException instead of the validation exception.
                        string[] info = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(info[0]), info[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            // Every path through this method ends in a throw, so a caller's catch block never
            // finishes normally; the original SqlException is passed to the failure exception.
            throw new RepositoryFailureException(ex);
        }
    }
}
