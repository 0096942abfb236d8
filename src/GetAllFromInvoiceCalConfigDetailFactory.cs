/*
 * Turns one row of the InvoiceCalConfigDetail result set into a
 * BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail entity. Construct looks up six columns
 * by name and copies a value only when the column is not NULL. A NULL column therefore leaves that
 * property at whatever the entity's constructor set.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Generic = BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromInvoiceCalConfigDetailFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail>
    {

		/// <summary>
		/// Reads only the current row and never advances the reader, so the caller calls Read() and
		/// then calls this once per row. If any of the six columns is missing from the result set,
		/// GetOrdinal throws.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail invoiceCalConfigDetail = new BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail();
    
            // Columns are found by name, so their order in the result set does not matter.
            int iInvoiceCalConfigDetailID = reader.GetOrdinal("InvoiceCalConfigDetailID");
            if (!reader.IsDBNull(iInvoiceCalConfigDetailID))
            {
                invoiceCalConfigDetail.InvoiceCalConfigDetailID = reader.GetInt32(iInvoiceCalConfigDetailID);
            }
    
            int iInvoiceCalConfigID = reader.GetOrdinal("InvoiceCalConfigID");
            if (!reader.IsDBNull(iInvoiceCalConfigID))
            {
                invoiceCalConfigDetail.InvoiceCalConfigID = reader.GetInt32(iInvoiceCalConfigID);
            }
    
            int iInvoiceCalConfigDetailName = reader.GetOrdinal("InvoiceCalConfigDetailName");
            if (!reader.IsDBNull(iInvoiceCalConfigDetailName))
            {
                invoiceCalConfigDetail.InvoiceCalConfigDetailName = reader.GetString(iInvoiceCalConfigDetailName);
            }
    
            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
                invoiceCalConfigDetail.Flags = reader.GetInt32(iFlags);
            }
    
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
                invoiceCalConfigDetail.CreatedBy = reader.GetString(iCreatedBy);
            }
    
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
                // The typed getters do not convert, so each column must come back as the type read
                // here (int, string or date/time); otherwise the getter throws.
                invoiceCalConfigDetail.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
    
			return invoiceCalConfigDetail;
		}
    }
}
