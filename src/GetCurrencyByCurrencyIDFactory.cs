/*
 * Maps the current row of the by-key currency query onto a new Currency object, covering eleven
 * columns from the key and names through to the audit fields. Each column is looked up by name,
 * tested for database null and read with the getter that matches its stored type. A null column
 * leaves the property as a new Currency sets it. Unlike the currency search factory, this one
 * reads no RCount column.
 */
using bvo = BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{  
	internal sealed class GetCurrencyByCurrencyIDFactory : IDomainObjectFactory<bvo.Currency>
	{
      #region IDomainObjectFactory<Currency> Members

      public bvo.Currency Construct(IDataReader reader)
      {
         bvo.Currency currency = new bvo.Currency();
         int ordinal;
	
         // Storing the ordinal inside the condition lets the getter reuse one lookup per column. A
         // column missing from the row throws from GetOrdinal.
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
