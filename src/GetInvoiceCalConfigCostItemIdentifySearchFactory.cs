/*
 * Builds an InvoiceCalConfigCostItemIdentify from a row of the search result, reading the same ten
 * columns as the other entity factories plus RCount. RCount comes first and is required by
 * GetOrdinal, so this factory works only on result sets that carry that extra column.
 */
using System;
using System.Text;
using System.Data;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetInvoiceCalConfigCostItemIdentifySearchFactory : IDomainObjectFactory<InvoiceCalConfigCostItemIdentify>
    {
        public InvoiceCalConfigCostItemIdentify Construct(IDataReader reader)
        {
            // A fresh instance is made for each row, so values from earlier rows never carry over.
            InvoiceCalConfigCostItemIdentify p = new InvoiceCalConfigCostItemIdentify();
            int ordinal;
		
            // The other factories in this set do not read RCount, and their result sets are not
            // required to include it; handing them to this factory would make GetOrdinal throw
            // here.
            ordinal = reader.GetOrdinal("RCount");
    		// RCount is copied into each entity the same way as the other columns, and is skipped
    		// when NULL.
    		if (!reader.IsDBNull(ordinal)) p.RCount = reader.GetInt32(ordinal);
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
            // Properties whose columns were NULL keep the default values of a new instance.
            return p;
        }
    }
}
