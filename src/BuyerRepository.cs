/*
 * Exposes Buyer reads and writes, each built from factories: a command factory that shapes the
 * stored-procedure call and, for reads, a row factory that turns each result row into a Buyer,
 * both handed to the base Repository methods. Any SqlException goes to HandleSqlException together
 * with the same command factory, which doubles as the name mapper used to attach a validation
 * failure to a Buyer property. HandleSqlException always throws, so callers see repository
 * exceptions in place of SqlException.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public sealed class BuyerRepository : Repository<Buyer>
    {
        public BuyerRepository(String databaseName)
            : base(databaseName)
        {
        }

        public List<Buyer> GetAllFromBuyer()
        {
            ISelectionFactory<NullableIdentity> selectionFactory = new GetAllFromBuyerSelectionFactory();
            try
            {
                // The all-rows procedure takes no parameters, so an empty NullableIdentity only
                // fills the selection factory's argument.
                NullableIdentity domainObject = new NullableIdentity();
                return Find(selectionFactory, new GetAllFromBuyerFactory(), domainObject);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            // Reached only if the catch block completes normally, which never happens because
            // HandleSqlException always throws; the method still needs a return on this path to
            // compile.
            return new List<Buyer>();
        }

        public Buyer GetBuyerByBuyerID(int buyerIDField)
        {
            ISelectionFactory<int> selectionFactory = new GetBuyerByBuyerIDSelectionFactory();
            try
            {
                return FindOne(selectionFactory, new GetBuyerByBuyerIDFactory(), buyerIDField);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new Buyer();
        }

        public List<Buyer> GetBuyerSearch(Nullable<Int32> buyerID, Nullable<Int32> locationID, String buyerName, String buyerDescription, Nullable<Boolean> active, Nullable<Int32> flags, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            ISelectionFactory<GetBuyerSearchIdentity> selectionFactory = new GetBuyerSearchSelectionFactory();
            try
            {
                // The nine arguments are bundled into one object so the selection factory can turn
                // each into a stored-procedure parameter; null values are passed on unchanged.
                GetBuyerSearchIdentity domainObject = new GetBuyerSearchIdentity(buyerID, locationID, buyerName, buyerDescription, active, flags, currentPage, pageSize, sortBy);
                return Find(selectionFactory, new GetBuyerSearchFactory(), domainObject);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, selectionFactory);
            }
            return new List<Buyer>();
        }

        public void Add(Buyer buyer)
        {
            IInsertFactory<Buyer> insertFactory = new BuyerInsertFactory();
            try
            {
                // Resolves to the base class overload that takes a factory, not to this method,
                // because the argument types differ.
                Add(insertFactory, buyer);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, insertFactory);
            }
        }

        public void Remove(Int32 buyerID)
        {
            IDeleteFactory<Int32> deleteFactory = new BuyerDeleteFactory();
            try
            {
                Remove(deleteFactory, buyerID);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, deleteFactory);
            }
        }

        public void Save(Buyer buyer)
        {
            IUpdateFactory<Buyer> updateFactory = new BuyerUpdateFactory();
            try
            {
                Save(updateFactory, buyer);
            }
            catch (SqlException exception)
            {
                HandleSqlException(exception, updateFactory);
            }
        }

        /// <summary>
        /// A user-raised error whose State marks validation becomes a RepositoryValidationException
        /// for one property, and one marking a concurrency clash becomes a
        /// ConcurrencyViolationException; any other State or error number falls through to
        /// RepositoryFailureException.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // Only the first error is read, and its message is split at colons: with
                        // the insert mapper, "buyerName:Required" gives property BuyerName and
                        // message "Required". A name the mapper does not know makes it throw
                        // ArgumentException in place of the validation exception.
                        String[] parameters = ex.Errors[0].Message.Split(new Char[] { ':' });
                        String propertyName = mapper.MapDbParameterToBusinessEntityProperty(parameters[0]);
                        String errorMessage = parameters[1];
                        throw new RepositoryValidationException(propertyName, errorMessage, ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
