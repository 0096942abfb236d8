/*
 * Builds a CurrencyRateConversion from each row of the GetCurrencyRateConversionSearch result.
 * That result carries an RCount column in addition to the eleven entity columns. Every column is
 * resolved by name, checked for DBNull and copied with a typed getter, so null columns keep the
 * constructor's values. RCount is looked up first, so the search result set must include it; the
 * GetAll and by-ID mappers never read it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to construct <see cref="CurrencyRateConversion"/> from a <see cref="SqlDataReader"/>.
    /// </summary>
    internal class GetCurrencyRateConversionSearchFactory : IDomainObjectFactory<CurrencyRateConversion>
    {
        /// <summary>
        /// Imlementation of IDomainObjectFactory Construct method.
        /// </summary>
        /// <param name="reader"><see cref="IDataReader"/> variable.</param>
        /// <returns>CurrencyRateConversion Object.</returns>
        public CurrencyRateConversion Construct(IDataReader reader)
        {
            // A fresh object is created per row.
            CurrencyRateConversion currencyRateConversion = new CurrencyRateConversion();

            // RCount is stored on each object the same way as the data columns, so every row of
            // one result carries its own value.
            int ordRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordRCount))
            {
                currencyRateConversion.RCount = reader.GetInt32(ordRCount);
            }

            // The entity columns follow in the same order and with the same handling as the GetAll
            // mapper.
            int ordCurrencyRateConversionID = reader.GetOrdinal("CurrencyRateConversionID");
            if (!reader.IsDBNull(ordCurrencyRateConversionID))
            {
                currencyRateConversion.CurrencyRateConversionID = reader.GetInt32(ordCurrencyRateConversionID);
            }

            int ordFromCurrencyID = reader.GetOrdinal("FromCurrencyID");
            if (!reader.IsDBNull(ordFromCurrencyID))
            {
                currencyRateConversion.FromCurrencyID = reader.GetInt32(ordFromCurrencyID);
            }

            int ordToCurrencyID = reader.GetOrdinal("ToCurrencyID");
            if (!reader.IsDBNull(ordToCurrencyID))
            {
                currencyRateConversion.ToCurrencyID = reader.GetInt32(ordToCurrencyID);
            }

            int ordRatio = reader.GetOrdinal("Ratio");
            if (!reader.IsDBNull(ordRatio))
            {
                // GetDecimal requires a decimal column. For example, a stored 0.9200 becomes
                // 0.9200m.
                currencyRateConversion.Ratio = reader.GetDecimal(ordRatio);
            }

            int ordStartDate = reader.GetOrdinal("StartDate");
            if (!reader.IsDBNull(ordStartDate))
            {
                currencyRateConversion.StartDate = reader.GetDateTime(ordStartDate);
            }

            int ordEndDate = reader.GetOrdinal("EndDate");
            if (!reader.IsDBNull(ordEndDate))
            {
                // A null EndDate leaves EndDate as constructed.
                currencyRateConversion.EndDate = reader.GetDateTime(ordEndDate);
            }

            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                currencyRateConversion.CreatedBy = reader.GetString(ordCreatedBy);
            }

            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                currencyRateConversion.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }

            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                currencyRateConversion.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }

            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                currencyRateConversion.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }

            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                // Flags is copied only when the column is not DBNull.
                currencyRateConversion.Flags = reader.GetInt32(ordFlags);
            }
            // The object is returned even when every column was null.
            return currencyRateConversion;
        }
    }
}
