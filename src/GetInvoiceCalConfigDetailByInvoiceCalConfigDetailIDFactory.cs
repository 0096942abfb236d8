/*
 * Builds one InvoiceCalConfigDetail entity from the current row of the lookup-by-ID result. It
 * reads the same six columns, in the same way, as the GetAll row factory. Each column is found by
 * name and copied only when it is not NULL, so a NULL leaves the entity's default value in place.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Generic = BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceCalConfigDetailByInvoiceCalConfigDetailIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail>
    {

		/// <summary>
		/// Expects a reader already positioned on a row and does not move or close it. When the
		/// lookup returns no row, this is simply not called for that lookup.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail invoiceCalConfigDetail = new BraveNor.LIMS.DAL.BusinessEntities.InvoiceCalConfigDetail();
    
            // GetOrdinal throws if the column is absent, so the procedure's result must include
            // every column read below.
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
                // GetDateTime does not convert, so CreatedOn must come back as a date/time column
                // or the read throws.
                invoiceCalConfigDetail.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
    
			return invoiceCalConfigDetail;
		}
    }
}
