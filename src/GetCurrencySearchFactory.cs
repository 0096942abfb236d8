/*
 * Builds one Currency from each row of the currency search results: RCount first, then the same
 * eleven columns the by-key currency factory reads. Every column is found by name and skipped when
 * it holds database null; otherwise it is read with a typed getter. A property whose column is
 * null therefore keeps the value a new Currency gives it. The result set must contain all twelve
 * columns, since GetOrdinal throws on a missing name.
 */
using bvo = BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{  
   internal class GetCurrencySearchFactory : IDomainObjectFactory<bvo.Currency>
	{
      #region IDomainObjectFactory<Currency> Members

      public bvo.Currency Construct(IDataReader reader)
      {
         bvo.Currency currency = new bvo.Currency();
         int ordinal;
	
         // RCount comes on every row of the search result and is copied onto each Currency built;
         // this factory does not interpret it.
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("RCount")))
            currency.RCount = reader.GetInt32(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("CurrencyID")))
            currency.CurrencyID = reader.GetInt32(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("CurrencyName")))
            currency.CurrencyName = reader.GetString(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("CurrencySymbol")))
            currency.CurrencySymbol = reader.GetString(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("ISOCode")))
            currency.ISOCode = reader.GetString(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("Description")))
            currency.Description = reader.GetString(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("Active")))
            currency.Active = reader.GetBoolean(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("Flags")))
            currency.Flags = reader.GetInt32(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("LastUpdatedOn")))
            currency.LastUpdatedOn = reader.GetDateTime(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("LastUpdatedBy")))
            currency.LastUpdatedBy = reader.GetString(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("CreatedOn")))
            currency.CreatedOn = reader.GetDateTime(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("CreatedBy")))
            currency.CreatedBy = reader.GetString(ordinal);
	
         return currency;
      }
		#endregion
	}
}
