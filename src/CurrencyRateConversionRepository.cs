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
        /// A SqlException is swallowed and gives an empty list, so a failure looks the same to the
        /// caller as a table with no rows.
        /// </summary>
        public List<CurrencyRateConversion> GetAllFromCurrencyRateConversion()
        {
            ISelectionFactory<NullableIdentity> idFac = new GetAllFromCurrencyRateConversionSelectionFactory();

            try
            {
                NullableIdentity nullableIdentity = new NullableIdentity();

                return Find(idFac, new GetAllFromCurrencyRateConversionFactory(), nullableIdentity);
            }
            catch (SqlException) { }

            return new List<CurrencyRateConversion>();
        }

        /// <summary>
        /// A SqlException gives a new, empty entity rather than null, so callers cannot tell a
        /// failure by checking for null.
        /// </summary>
        public CurrencyRateConversion GetCurrencyRateConversionByCurrencyRateConversionID(int CurrencyRateConversionIDField)
        {
            ISelectionFactory<int> idFac = new GetCurrencyRateConversionByCurrencyRateConversionIDSelectionFactory();

            try
            {
                // The selection factory for this lookup takes an int id.
                return FindOne(idFac, new GetCurrencyRateConversionByCurrencyRateConversionIDFactory(), CurrencyRateConversionIDField); 
            }
            catch (SqlException) { }

            return new CurrencyRateConversion();
        }

        /// <summary>
        /// All arguments are wrapped in an identity object for the search procedure. A SqlException
        /// gives an empty list.
        /// </summary>
        public List<CurrencyRateConversion> GetCurrencyRateConversionSearch(int? currencyRateConversionID, int? fromCurrencyID, int? toCurrencyID, decimal? ratio, DateTime? startDate, DateTime? endDate, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            ISelectionFactory<GetCurrencyRateConversionSearchIdentity> idFac = new GetCurrencyRateConversionSearchSelectionFactory();
            try
            {
                GetCurrencyRateConversionSearchIdentity identity = new GetCurrencyRateConversionSearchIdentity(currencyRateConversionID, fromCurrencyID, toCurrencyID, ratio, startDate, endDate, flags, currentPage, pageSize, sortBy);
                return Find(idFac, new GetCurrencyRateConversionSearchFactory(), identity);
            }
            catch (SqlException) { }

            return new List<CurrencyRateConversion>();
        }

        /// <summary>
        /// A SqlException is swallowed, and in that case no new id is set on the entity.
        /// </summary>
        public void Add(CurrencyRateConversion currencyRateConversion)
        { 

            CurrencyRateConversionInsertFactory iFac = new CurrencyRateConversionInsertFactory();
            try
            { 
                Add(iFac, currencyRateConversion); 
            }
            catch (SqlException) { }
        }

        /// <summary>
        /// A SqlException is swallowed, so the caller gets no sign that the row was not deleted.
        /// </summary>
        public void Remove(int CurrencyRateConversionID)
        { 
            IDeleteFactory<int> dFac = new CurrencyRateConversionDeleteFactory();
            try
            { 
                Remove(dFac, CurrencyRateConversionID);
            }
            catch (SqlException) { }
        }

        /// <summary>
        /// A SqlException is swallowed, so a failed update gives no sign to the caller.
        /// </summary>
        public void Save(CurrencyRateConversion currencyRateConversion)
        { 
            CurrencyRateConversionUpdateFactory uFac = new CurrencyRateConversionUpdateFactory();
            try
            { 
                Save(uFac, currencyRateConversion);
            }
            catch (SqlException) { }
        }
    }
}
