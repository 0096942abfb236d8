/*
 * Turns the current row of a data reader into a new Currency for the GetAllFromCurrency query,
 * which CurrencyRepository passes to Find. Each column is located by name and checked for DBNull;
 * if it holds a value, a typed getter copies it into the matching property. A null column leaves
 * the property as new Currency() set it. The reader must already be positioned on a row, because
 * this method never advances it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory to construct <see cref="Currency"/> from a <see cref="SqlDataReader"/>.
    /// </summary>
    internal class GetAllFromCurrencyFactory : IDomainObjectFactory<Currency>
    {
        /// <summary>
        /// Imlementation of IDomainObjectFactory Construct method.
        /// </summary>
        /// <param name="reader"><see cref="IDataReader"/> variable.</param>
        /// <returns>Currency Object.</returns>
        public Currency Construct(IDataReader reader)
        {
            // A fresh object is created per call, so rows never share state.
            Currency currency = new Currency();

            // Columns are found by name, so their order in the result set does not matter, but a
            // missing column makes GetOrdinal throw.
            int ordCurrencyID = reader.GetOrdinal("CurrencyID");
            if (!reader.IsDBNull(ordCurrencyID))
            {
                // GetInt32 expects an integer column and does not convert other types.
                currency.CurrencyID = reader.GetInt32(ordCurrencyID);
            }

            int ordCurrencyName = reader.GetOrdinal("CurrencyName");
            if (!reader.IsDBNull(ordCurrencyName))
            {
                currency.CurrencyName = reader.GetString(ordCurrencyName);
            }

            int ordCurrencySymbol = reader.GetOrdinal("CurrencySymbol");
            if (!reader.IsDBNull(ordCurrencySymbol))
            {
                currency.CurrencySymbol = reader.GetString(ordCurrencySymbol);
            }

            int ordISOCode = reader.GetOrdinal("ISOCode");
            if (!reader.IsDBNull(ordISOCode))
            {
                currency.ISOCode = reader.GetString(ordISOCode);
            }

            int ordDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(ordDescription))
            {
                currency.Description = reader.GetString(ordDescription);
            }

            // A null Active column leaves Active as the constructor set it rather than forcing a
            // value.
            int ordActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordActive))
            {
                currency.Active = reader.GetBoolean(ordActive);
            }

            // Flags is assigned only when the column holds a value. For example, 0 is assigned as
            // 0, while NULL is left unassigned.
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                currency.Flags = reader.GetInt32(ordFlags);
            }

            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                currency.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }

            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                currency.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }

            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                currency.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }

            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                currency.CreatedBy = reader.GetString(ordCreatedBy);
            }
            // Each field is read independently, so one null column does not stop the others from
            // being copied.
            return currency;
        }
    }
}
