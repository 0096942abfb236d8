/*
 * Maps a row from the search procedure to an InvoiceCalConfig, reading an RCount column first and
 * then the same entity columns as the other InvoiceCalConfig factories. Each column is found by
 * name and copied only when it is not NULL, so the result set must carry RCount as well as the
 * entity columns.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
  internal class GetInvoiceCalConfigSearchFactory : IDomainObjectFactory<InvoiceCalConfig>
  {
    public InvoiceCalConfig Construct(IDataReader reader)
    {
      InvoiceCalConfig invoiceCalConfig = new InvoiceCalConfig();
      // RCount is read before anything else, so a result set without it makes the whole row fail
      // before any entity column is copied.
      int ordinal = reader.GetOrdinal("RCount");
      if (!reader.IsDBNull(ordinal))
      {
        invoiceCalConfig.RCount = reader.GetInt32(ordinal);
      }

      ordinal = reader.GetOrdinal("InvoiceCalConfigID");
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
