/*
 * Turns the current reader row into an InvoiceCalConfigCostItemIdentify, using the same ten
 * columns and the same null handling as the get-all factory, so one row shape serves both. The
 * reader must already be positioned on a row, and each call reads only that row.
 */
using System;
using System.Text;
using System.Data;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyIDFactory : IDomainObjectFactory<InvoiceCalConfigCostItemIdentify>
    {
        /// <summary>
        /// Each column value is copied only when it is not DBNull; a NULL column leaves the new
        /// instance's default in place instead of failing.
        /// </summary>
        public InvoiceCalConfigCostItemIdentify Construct(IDataReader reader)
        {
            InvoiceCalConfigCostItemIdentify p = new InvoiceCalConfigCostItemIdentify();
            int ordinal;
		
            // GetOrdinal throws if the result set lacks the named column, so the stored procedure
            // must return all ten columns even when their values are NULL.
            ordinal = reader.GetOrdinal("InvoiceCalConfigCostItemIdentifyID");
    		if (!reader.IsDBNull(ordinal)) p.InvoiceCalConfigCostItemIdentifyID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("InvoiceCalConfigDetailID");
    		if (!reader.IsDBNull(ordinal)) p.InvoiceCalConfigDetailID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("TableName");
    		if (!reader.IsDBNull(ordinal)) p.TableName = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("FieldName");
    		if (!reader.IsDBNull(ordinal)) p.FieldName = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("CreatedBy");
    		if (!reader.IsDBNull(ordinal)) p.CreatedBy = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("CreatedOn");
    		if (!reader.IsDBNull(ordinal)) p.CreatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("LocationID");
    		if (!reader.IsDBNull(ordinal)) p.LocationID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("SourceQuery");
    		if (!reader.IsDBNull(ordinal)) p.SourceQuery = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Flags");
    		if (!reader.IsDBNull(ordinal)) p.Flags = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("LabelText");
    		if (!reader.IsDBNull(ordinal)) p.LabelText = reader.GetString(ordinal);
            // The entity is returned whether or not any column was filled, so a row of all NULLs
            // still yields an instance.
            return p;
        }
    }
}
