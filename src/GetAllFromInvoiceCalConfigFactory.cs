/*
 * Turns one data-reader row into an InvoiceCalConfig by looking up each expected column by name
 * and copying it across only when it is not NULL. Columns are read independently, so a NULL column
 * leaves that property as the new object had it.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class GetAllFromInvoiceCalConfigFactory : IDomainObjectFactory<InvoiceCalConfig>
  {
    public InvoiceCalConfig Construct(IDataReader reader)
    {
      InvoiceCalConfig invoiceCalConfig = new InvoiceCalConfig();
      // Ordinals are looked up by column name, so the column order in the result set doesn't
      // matter, but every named column must be present.
      int ordinal = reader.GetOrdinal("InvoiceCalConfigID");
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
