/*
 * Maps a single reader row to an InvoiceCalConfig for the lookup by ID, with the same column set
 * and NULL handling as the list factory: each column is fetched by name, checked with IsDBNull,
 * and copied only when it holds a value.
 */
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal sealed class GetInvoiceCalConfigByInvoiceCalConfigIDFactory : IDomainObjectFactory<InvoiceCalConfig>
  {
    public InvoiceCalConfig Construct(IDataReader reader)
    {
      InvoiceCalConfig invoiceCalConfig = new InvoiceCalConfig();
      // GetInt32, GetString and GetDateTime don't convert between types, so each column's database
      // type must match the getter used for it.
      System.Int32 ordinal = reader.GetOrdinal("InvoiceCalConfigID");
      if (!reader.IsDBNull(ordinal))
      {
        invoiceCalConfig.InvoiceCalConfigID = reader.GetInt32(ordinal);
      }

      ordinal = reader.GetOrdinal("CostItemCategoryID");
      if (!reader.IsDBNull(ordinal))
      {
        invoiceCalConfig.CostItemCategoryID = reader.GetInt32(ordinal);
      }

      ordinal = reader.GetOrdinal("WorkTypeID");
      if (!reader.IsDBNull(ordinal))
      {
        invoiceCalConfig.WorkTypeID = reader.GetInt32(ordinal);
      }

      ordinal = reader.GetOrdinal("Flags");
      if (!reader.IsDBNull(ordinal))
      {
        invoiceCalConfig.Flags = reader.GetInt32(ordinal);
      }

      ordinal = reader.GetOrdinal("CreatedBy");
      if (!reader.IsDBNull(ordinal))
      {
        invoiceCalConfig.CreatedBy = reader.GetString(ordinal);
      }

      ordinal = reader.GetOrdinal("CreatedOn");
      if (!reader.IsDBNull(ordinal))
      {
        invoiceCalConfig.CreatedOn = reader.GetDateTime(ordinal);
      }

      return invoiceCalConfig;
    }
  }
}
