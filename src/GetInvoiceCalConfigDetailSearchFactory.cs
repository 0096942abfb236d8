/*
 * Turns one row of the paged search result into an InvoiceCalConfigDetail entity. It reads the
 * same six columns as the other detail row factories plus RCount, which the search result carries
 * on every row. Each column must be present, and a NULL value leaves the matching property
 * unchanged.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Generic = BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetInvoiceCalConfigDetailSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail>
    {

		/// <summary>
		/// Called once per row by the caller; it neither advances nor closes the reader.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail invoiceCalConfigDetail = new BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail();
    
            // RCount is stored on each entity. A result set without this column makes GetOrdinal
            // throw, so this factory only fits results that include RCount.
            int iRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(iRCount))
            {
                invoiceCalConfigDetail.RCount = reader.GetInt32(iRCount);
            }
    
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
                // GetDateTime does not convert, so CreatedOn must come back as a date/time column.
                invoiceCalConfigDetail.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
    
			return invoiceCalConfigDetail;
		}
    }
}
