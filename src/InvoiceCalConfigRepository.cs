/*
 * Offers typed operations on InvoiceCalConfig records: three kinds of read, plus add, remove and
 * save. Each operation pairs a command factory with an entity factory or argument and hands them
 * to the base Repository's methods. Each one catches only SqlException and passes it, along with
 * the factory that built the command, to a single handler that turns it into a repository
 * exception.
 */
namespace BraveNor.LIMS.DAL.DataAccess {
    using System.Collections.Generic;
    using System.Data.SqlClient;

    using BraveNor.LIMS.DAL.BusinessEntities;

    public sealed class InvoiceCalConfigRepository : Repository<InvoiceCalConfig> {

        /// <summary>
        /// The database name goes to the base class unchanged.
        /// </summary>
        public InvoiceCalConfigRepository(string databaseName) : base(databaseName) { }


        public List<InvoiceCalConfig> GetAllFromInvoiceCalConfig() {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromInvoiceCalConfigSelectionFactory();

            try {
                // A new NullableIdentity is created only to fill the identity argument that the
                // generic selection call requires.
                NullableIdentity nullID = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromInvoiceCalConfigFactory(), nullID);
            } catch ( SqlException sqlEx ) {
                HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<InvoiceCalConfig>();
        }

        public InvoiceCalConfig GetInvoiceCalConfigByInvoiceCalConfigID(int InvoiceCalConfigIDField) {
            ISelectionFactory<int> selectionFactory = new GetInvoiceCalConfigByInvoiceCalConfigIDSelectionFactory();

            try {
                return FindOne(selectionFactory, new GetInvoiceCalConfigByInvoiceCalConfigIDFactory(), InvoiceCalConfigIDField);
            } catch ( SqlException sqlEx ) {
                HandleSqlException(sqlEx, selectionFactory);
            }

            return new InvoiceCalConfig();
        }

        public List<InvoiceCalConfig> GetInvoiceCalConfigSearch(int? invoiceCalConfigID, int? costItemCategoryID, int? workTypeID, 
		    int? flags, int? flagsOperator, int? currentPage, int? pageSize, string sortBy) {
            ISelectionFactory<GetInvoiceCalConfigSearchIdentity> selectionFactory = new GetInvoiceCalConfigSearchSelectionFactory();

            try {
                // The eight search arguments are bundled into one identity object so they can pass
                // through the single-argument selection factory interface.
                GetInvoiceCalConfigSearchIdentity searchID = new GetInvoiceCalConfigSearchIdentity(invoiceCalConfigID, costItemCategoryID, workTypeID, flags, flagsOperator, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetInvoiceCalConfigSearchFactory(), searchID);
            } catch ( SqlException sqlEx ) {
                HandleSqlException(sqlEx, selectionFactory);
            }

            return new List<InvoiceCalConfig>();
        }

        public void Add(InvoiceCalConfig invoiceCalConfig) {
            InvoiceCalConfigInsertFactory insertFactory = new InvoiceCalConfigInsertFactory();

            try {
                // This resolves to the base class's two-argument Add overload, not to this
                // one-argument method, so it does not recurse.
                Add(insertFactory, invoiceCalConfig);
            } catch ( SqlException sqlEx ) {
                HandleSqlException(sqlEx, insertFactory);
            }
        }

        public void Remove(int InvoiceCalConfigID) {
            IDeleteFactory<int> deleteFactory = new InvoiceCalConfigDeleteFactory();

            try {
                // Calls the base class's two-argument Remove; the factory doubles as the name
                // mapper if an error comes back.
                Remove(deleteFactory, InvoiceCalConfigID);
            } catch ( SqlException sqlEx ) {
                HandleSqlException(sqlEx, deleteFactory);
            }
        }

        public void Save(InvoiceCalConfig invoiceCalConfig) {
            InvoiceCalConfigUpdateFactory updateFactory = new InvoiceCalConfigUpdateFactory();

            try {
                // Calls the base class's two-argument Save overload; this one-argument method is
                // not called again.
                Save(updateFactory, invoiceCalConfig);
            } catch ( SqlException sqlEx ) {
                HandleSqlException(sqlEx, updateFactory);
            }
        }


        /// <summary>
        /// Every path ends in a throw, so the caller never continues after calling it. For a
        /// user-raised SQL error in the validation state, the first error message is split on
        /// colons; for example, "workTypeID:must be set" from Save gives the property name
        /// WorkTypeID through the mapper and the message "must be set". The concurrency state
        /// becomes a ConcurrencyViolationException. Every other number or state becomes a
        /// RepositoryFailureException that wraps the original.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper) {
            if ( SQLServer.ErrorCodes.SqlUserRaisedError == ex.Number ) {
                switch ( ex.State ) {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] splitString = ex.Errors[0].Message.Split(':');
                        // If the mapper does not recognise the name before the colon, its
                        // ArgumentException escapes in place of the validation exception.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(splitString[0]), splitString[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }

            throw new RepositoryFailureException(ex);
        }

    }
}
