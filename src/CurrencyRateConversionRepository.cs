namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using BraveNor.LIMS.DAL.BusinessEntities;

    using System.Collections.Generic;
    using System.Data.SqlClient;

    //     Work with a specific repository for the table are also responsible in transforming the raw database data to c# objects.
    public sealed class CurrencyRateConversionRepository : Repository<CurrencyRateConversion>
    {

        /// <summary>
        /// The database name is passed to the base repository.
        /// </summary>
        public CurrencyRateConversionRepository(string databaseName) : base(databaseName)
        { 
        }

        /// <summary>
        /// A SqlException reaches the caller as a repository exception, so a failure is not mistaken for a table
        /// with no rows.
        /// </summary>
        public List<CurrencyRateConversion> GetAllFromCurrencyRateConversion()
        {
            ISelectionFactory<NullableIdentity> idFac = new GetAllFromCurrencyRateConversionSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();

                return Find(idFac, new GetAllFromCurrencyRateConversionFactory(), nullableIdentity);
            }
            catch (SqlException ex) { HandleSqlException(ex, idFac); }

            return new List<CurrencyRateConversion>();
        }

        /// <summary>
        /// A SqlException reaches the caller as a repository exception rather than giving a new, empty entity.
        /// </summary>
        public CurrencyRateConversion GetCurrencyRateConversionByCurrencyRateConversionID(int CurrencyRateConversionIDField)
        {
            ISelectionFactory<int> idFac = new GetCurrencyRateConversionByCurrencyRateConversionIDSelectionFactory();

            try
            {
                // The selection factory for this lookup takes an int id.
                return FindOne(idFac, new GetCurrencyRateConversionByCurrencyRateConversionIDFactory(), CurrencyRateConversionIDField); 
            }
            catch (SqlException ex) { HandleSqlException(ex, idFac); }

            return new CurrencyRateConversion();
        }

        /// <summary>
        /// All arguments are wrapped in an identity object for the search procedure. A SqlException
        /// reaches the caller as a repository exception.
        /// </summary>
        public List<CurrencyRateConversion> GetCurrencyRateConversionSearch(int? currencyRateConversionID, int? fromCurrencyID, int? toCurrencyID, decimal? ratio, DateTime? startDate, DateTime? endDate, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetCurrencyRateConversionSearchIdentity> idFac = new GetCurrencyRateConversionSearchSelectionFactory();
            try
            {
                GetCurrencyRateConversionSearchIdentity identity = new GetCurrencyRateConversionSearchIdentity(currencyRateConversionID, fromCurrencyID, toCurrencyID, ratio, startDate, endDate, flags, currentPage, pageSize, sortBy);
                return Find(idFac, new GetCurrencyRateConversionSearchFactory(), identity);
            }
            catch (SqlException ex) { HandleSqlException(ex, idFac); }

            return new List<CurrencyRateConversion>();
        }

        /// <summary>
        /// A SqlException reaches the caller as a repository exception, and in that case no new id is set on the entity.
        /// </summary>
        public void Add(CurrencyRateConversion currencyRateConversion)
        { 

            CurrencyRateConversionInsertFactory iFac = new CurrencyRateConversionInsertFactory();
            try
            { 
                Add(iFac, currencyRateConversion); 
            }
            catch (SqlException ex) { HandleSqlException(ex, iFac); }
        }

        /// <summary>
        /// A SqlException reaches the caller as a repository exception, so the caller learns that the row was not deleted.
        /// </summary>
        public void Remove(int CurrencyRateConversionID)
        { 
            IDeleteFactory<int> dFac = new CurrencyRateConversionDeleteFactory();
            try
            { 
                Remove(dFac, CurrencyRateConversionID);
            }
            catch (SqlException ex) { HandleSqlException(ex, dFac); }
        }

        /// <summary>
        /// A SqlException reaches the caller as a repository exception, so a failed update is reported to the caller.
        /// </summary>
        public void Save(CurrencyRateConversion currencyRateConversion)
        { 
            CurrencyRateConversionUpdateFactory uFac = new CurrencyRateConversionUpdateFactory();
            try
            { 
                Save(uFac, currencyRateConversion);
            }
            catch (SqlException ex) { HandleSqlException(ex, uFac); }
        }

        /// <summary>
        /// Works as in the other repositories: a validation error (50000, state 1, "parameter:message")
        /// names the entity property through the factory's mapper, state 2 is a concurrency violation,
        /// and any other error is a repository failure.
        /// </summary>
        private void HandleSqlException(SqlException ex, IDbToBusinessEntityNameMapper mapper)
        {
            if (ex.Number == SQLServer.ErrorCodes.SqlUserRaisedError)
            {
                switch (ex.State)
                {
                    case SQLServer.ErrorCodes.ValidationError:
                        string[] values = ex.Errors[0].Message.Split(':');
                        throw new RepositoryValidationException(mapper.MapDbParameterToBusinessEntityProperty(values[0]), values[1], ex);
                    case SQLServer.ErrorCodes.ConcurrencyViolationError:
                        throw new ConcurrencyViolationException(ex.Message, ex);
                }
            }
            throw new RepositoryFailureException(ex);
        }
    }
}
