/*
 * Exposes invoice group data operations: three list reads, a single read by ID, insert, delete and
 * update. Each method pairs a command factory (and, for reads, a row factory) and hands them to
 * the inherited Find, FindOne, Add, Remove or Save. Any SqlException goes with the same factory to
 * HandleSqlException, which rethrows it and uses the factory to turn a database parameter name
 * into an entity property name.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class InvoiceGroupRepository : Repository<InvoiceGroup>
    {
        #region Constructors
        /// <summary>
        /// The database name is only forwarded to the base class.
        /// </summary>
        public InvoiceGroupRepository(string databaseName) : base(databaseName)
        {
        }
        #endregion
        #region RepositoryBase Members
        public List<InvoiceGroup> GetAllFromInvoiceGroup()
        {
            ISelectionFactory<NullableIdentity> selectStatement = new GetAllFromInvoiceGroupSelectionFactory();
            try
            {
				// An empty NullableIdentity is created only because the selection interface needs
				// an argument; the command built from it takes no parameters.
				NullableIdentity nullIDObject = new NullableIdentity();
                return Find<NullableIdentity>(selectStatement, new GetAllFromInvoiceGroupFactory(), nullIDObject, null);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectStatement);
            }

            return new List<InvoiceGroup>();
        }
        public InvoiceGroup GetInvoiceGroupByInvoiceGroupID(int InvoiceGroupIDField)
        {
            ISelectionFactory<int> selectStatement = new GetInvoiceGroupByInvoiceGroupIDSelectionFactory();
            try
            {
                // FindOne is used here, unlike in the list methods, so the caller gets one
                // InvoiceGroup rather than a list.
                return FindOne<int>(selectStatement, new GetInvoiceGroupByInvoiceGroupIDFactory(), InvoiceGroupIDField, null);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectStatement);
            }

            return new InvoiceGroup();
        }
        public List<InvoiceGroup> GetInvoiceGroupByContractID(int contractID)
        {
            ISelectionFactory<int> selectStatement = new GetInvoiceGroupByContractIDSelectionFactory();
            try
            {
                return Find<int>(selectStatement, new GetInvoiceGroupByContractIDFactory(), contractID, null);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectStatement);
            }

            return new List<InvoiceGroup>();
        }
        public List<InvoiceGroup> GetInvoiceGroupSearch(int? invoiceGroupID, int? locationID, int? workTypeID, string invoiceGroupName, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetInvoiceGroupSearchIdentity> selectStatement = new GetInvoiceGroupSearchSelectionFactory();
            try
            {
				// The nine arguments are packed in the order the identity constructor declares
				// them, so reordering either side silently swaps filters of the same type.
				GetInvoiceGroupSearchIdentity sIDObject = new GetInvoiceGroupSearchIdentity(invoiceGroupID, locationID, workTypeID, invoiceGroupName, active, flags, currentPage, pageSize, sortBy);
                return Find<GetInvoiceGroupSearchIdentity>(selectStatement, new GetInvoiceGroupSearchFactory(), sIDObject, null);

            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, selectStatement);
            }

            return new List<InvoiceGroup>();
        }
        public void Add(InvoiceGroup invoiceGroup)
        {
            InvoiceGroupInsertFactory statement = new InvoiceGroupInsertFactory();
            try
            {
                // The concrete InvoiceGroupInsertFactory is passed, so the same object serves as
                // the insert factory and, in the catch block, as the name mapper.
                Add(statement, invoiceGroup, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, statement);
            }
        }
        public void Remove(int InvoiceGroupID)
        {
            IDeleteFactory<int> statement = new InvoiceGroupDeleteFactory();
            try
            {
                Remove<int>(statement, InvoiceGroupID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, statement);
            }
        }
        public void Save(InvoiceGroup invoiceGroup)
        {
            InvoiceGroupUpdateFactory statement = new InvoiceGroupUpdateFactory();
            try
            {
                Save(statement, invoiceGroup, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, statement);
            }
        }
        #endregion

        /// <summary>
        /// Turns a SqlException into a repository exception; every path ends in a throw, so it
        /// never returns normally.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            const int errorStateValidationFailure = 1;
            const int concurrencyViolation = 2;
            // Only user-raised errors are sorted by their State. Any other error number, or a
            // user-raised error with another State, falls through to RepositoryFailureException.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case errorStateValidationFailure:
                        // The first error message is split on colons: the part before the first
                        // colon is taken as a database parameter name and the next part as the
                        // text. For example, "flags:must be positive" with the insert factory
                        // becomes a validation exception for Flags with "must be positive". A name
                        // the mapper does not know throws ArgumentException instead.
                        string[] messageParts = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(messageParts[0]), messageParts[1], ex);
                    case concurrencyViolation:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
