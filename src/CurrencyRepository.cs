using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Contains any methods that run custom procs specifically written for Currency
    /// </summary>
    public sealed class CurrencyRepository : Repository<Currency>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyRepository"/> class.
        /// </summary>
        /// <param name="databaseName">name of the database to use.</param>
        public CurrencyRepository(string databaseName) : base(databaseName)
        {
        }
        /// <summary>
        /// Get Record(s) by GetAllFromCurrency
        /// </summary>
        /// <returns>IList of Currency</returns>
        public List<Currency> GetAllFromCurrency()
        {
            // The factory is created outside the try block so the catch can pass it to
            // HandleSqlException as the error-name mapper.
            ISelectionFactory<NullableIdentity> factory = new GetAllFromCurrencySelectionFactory();
            try
            {
                NullableIdentity domainObject = new NullableIdentity();

                // The identity object carries no values and exists only to satisfy the generic
                // Find signature.
                return Find(factory, new GetAllFromCurrencyFactory(), domainObject, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // Reached only if HandleSqlException returns, but that method always throws, so this
            // line never runs.
            return new List<Currency>();
        }
        /// <summary>
        /// Get Record(s) by GetCurrencyByCurrencyID
        /// </summary>
        /// <param name="CurrencyIDField">CurrencyIDField</param>
        /// <returns>Currency</returns>
        public Currency GetCurrencyByCurrencyID(int CurrencyIDField)
        {
            ISelectionFactory<int> factory = new GetCurrencyByCurrencyIDSelectionFactory();
            try
            {
                // FindOne's result for a missing id is returned as is.
                return FindOne(factory, new GetCurrencyByCurrencyIDFactory(), CurrencyIDField, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            // Also never reached, because every caught SqlException is rethrown as a repository
            // exception.
            return new Currency();
        }
        /// <summary>
        /// Get Record(s) by GetCurrencySearch
        /// </summary>
        /// <param name="currencyID">currencyID</param>
        /// <param name="currencyName">currencyName</param>
        /// <param name="currencySymbol">currencySymbol</param>
        /// <param name="iSOCode">iSOCode</param>
        /// <param name="active">active</param>
        /// <param name="currentPage">currentPage</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="sortBy">sortBy</param>
        /// <returns>IList of Currency</returns>
        public List<Currency> GetCurrencySearch(
            int? currencyID,
             string currencyName,
             string currencySymbol,
             string iSOCode,
             bool? active,
             int? currentPage,
             int? pageSize,
             string sortBy)
        {
            ISelectionFactory<GetCurrencySearchIdentity> factory = new GetCurrencySearchSelectionFactory();
            try
            {
                // Filters and paging values are passed straight through; no validation happens
                // here.
                GetCurrencySearchIdentity domainObject = new GetCurrencySearchIdentity(currencyID, currencyName, currencySymbol, iSOCode, active, currentPage, pageSize, sortBy);

                return Find(factory, new GetCurrencySearchFactory(), domainObject, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }

            return new List<Currency>();
        }
        /// <summary>
        /// Add a <see cref="Currency"/> to database.
        /// </summary>
        /// <param name="currency">Currency to add.</param>
        public void Add(Currency currency)
        {
            CurrencyInsertFactory factory = new CurrencyInsertFactory();
            try
            {
                // The generic Add runs the insert and is expected to call SetNewID so the
                // generated key is copied to the entity.
                Add(factory, currency, null);
            }
            catch (SqlException ex)
            {
                // The insert factory maps a parameter named in an error back to an entity property
                // name.
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Remove a <see cref="Currency"/> from database identifying it by key field.
        /// </summary>
        /// <param name="CurrencyID">value to use for delete.</param>
        public void Remove(int CurrencyID)
        {
            IDeleteFactory<int> factory = new CurrencyDeleteFactory();
            try
            {
                Remove(factory, CurrencyID, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Save a <see cref="Currency"/> by calling custom update.
        /// </summary>
        /// <param name="currency">Currency to update.</param>
        public void Save(Currency currency)
        {
            CurrencyUpdateFactory factory = new CurrencyUpdateFactory();
            try
            {
                // UpdateCurrency sends no row-version value; a concurrency conflict is reported
                // only if the procedure raises state 2.
                Save(factory, currency, null);
            }
            catch (SqlException ex)
            {
                HandleSqlException(ex, factory);
            }
        }

        /// <summary>
        /// Build and throw a custom exception based on SqlException.
        /// </summary>
        /// <param name="ex"><see cref="SqlException"/> to be evaluated.</param>
        /// <param name="mapper">IDbToBusinessEntityNameMapper</param>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            // 50000 is the error number SQL Server gives to RAISERROR calls that have a message
            // but no error number, so only errors raised by the procedure itself are examined.
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        // State 1 expects a message of the form "parameterName:message"; without a
                        // colon, index 1 is out of range and throws IndexOutOfRangeException
                        // instead.
                        string[] sqlErrorMessage = ex.Errors[0].Message.Split(':');
                        // The mapper throws ArgumentException for a name it does not know, and
                        // that replaces the validation error.
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(sqlErrorMessage[0]), sqlErrorMessage[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        // State 2 is treated as a concurrency conflict.
                        throw new ConcurrencyViolationException(ex.Message, ex);
                    default:
                        break;
                }
            }
            // Every other number or state ends here, so this method never returns normally.
            throw new RepositoryFailureException(ex);
        }
    }
}
