/*
 * Builds one InvoiceCalConfigCostItemIdentify from the row a data reader is currently on, copying
 * ten named columns into the matching properties. Construct never calls Read, so the caller must
 * advance the reader and call it once for each row.
 */
using System;
using System.Text;
using System.Data;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromInvoiceCalConfigCostItemIdentifyFactory : IDomainObjectFactory<InvoiceCalConfigCostItemIdentify>
    {
        /// <summary>
        /// A column holding DBNull is skipped, so its property keeps the value a new instance
        /// starts with.
        /// </summary>
        public InvoiceCalConfigCostItemIdentify Construct(IDataReader reader)
        {
            InvoiceCalConfigCostItemIdentify p = new InvoiceCalConfigCostItemIdentify();
            int ordinal;
		
            // Columns are found by name, so the result set may list them in any order, but if a
            // column is missing GetOrdinal throws and no entity is returned for the row.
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
    		// The typed getters do not convert between types, so the stored column type has to
    		// match: a date for CreatedOn, integers for the ID, LocationID and Flags columns, and
    		// strings for the text columns.
    		if (!reader.IsDBNull(ordinal)) p.CreatedOn = reader.GetDateTime(ordinal);
            ordinal = reader.GetOrdinal("LocationID");
    		if (!reader.IsDBNull(ordinal)) p.LocationID = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("SourceQuery");
    		if (!reader.IsDBNull(ordinal)) p.SourceQuery = reader.GetString(ordinal);
            ordinal = reader.GetOrdinal("Flags");
    		if (!reader.IsDBNull(ordinal)) p.Flags = reader.GetInt32(ordinal);
            ordinal = reader.GetOrdinal("LabelText");
    		if (!reader.IsDBNull(ordinal)) p.LabelText = reader.GetString(ordinal);
            return p;
        }
    }
}
