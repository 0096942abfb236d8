/*
 * Maps the current row of a reader onto a new CurrencyRateConversion for the
 * GetAllFromCurrencyRateConversion query. Each of the eleven columns is looked up by name and
 * skipped when DBNull; otherwise a typed getter copies it. Null columns therefore keep the values
 * the constructor gave. The method does not move the reader, so the caller positions it on each
 * row before calling.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to construct <see cref="CurrencyRateConversion"/> from a <see cref="SqlDataReader"/>.
    /// </summary>
    internal class GetAllFromCurrencyRateConversionFactory : IDomainObjectFactory<CurrencyRateConversion>
    {
        /// <summary>
        /// Imlementation of IDomainObjectFactory Construct method.
        /// </summary>
        /// <param name="reader"><see cref="IDataReader"/> variable.</param>
        /// <returns>CurrencyRateConversion Object.</returns>
        public CurrencyRateConversion Construct(IDataReader reader)
        {
            // A new object is built on every call, one per row.
            CurrencyRateConversion currencyRateConversion = new CurrencyRateConversion();

            // Ordinals are looked up again on every call. A column absent from the result set
            // makes GetOrdinal throw before any later column is read.
            int ordCurrencyRateConversionID = reader.GetOrdinal("CurrencyRateConversionID");
            if (!reader.IsDBNull(ordCurrencyRateConversionID))
            {
                currencyRateConversion.CurrencyRateConversionID = reader.GetInt32(ordCurrencyRateConversionID);
            }

            int ordFromCurrencyID = reader.GetOrdinal("FromCurrencyID");
            if (!reader.IsDBNull(ordFromCurrencyID))
            {
                // FromCurrencyID and ToCurrencyID are read as plain integers; nothing here checks
                // them against Currency rows.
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
                // Ratio is read with GetDecimal, so the column must come back as a decimal type.
                // For example, a stored 1.0850 arrives as 1.0850m with no rounding here.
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
                // A null EndDate is skipped, leaving the property as the constructor set it.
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
                currencyRateConversion.Flags = reader.GetInt32(ordFlags);
            }
            // The object is returned even if every column was null.
            return currencyRateConversion;
        }
    }
}
