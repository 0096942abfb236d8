/*
 * Maps one row of the vendor item search result to a new VendorItem: the RCount column plus the
 * four vendor item columns, each looked up by name and copied only when not database null.
 * GetVendorItemSearchSelectionFactory sends the search the paging and sort arguments, and every
 * returned row must carry all five columns for GetOrdinal to succeed.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct VendorItem domain objects.
    /// </summary>
    internal class GetVendorItemSearchFactory : IDomainObjectFactory<VendorItem>
    {
        /// <summary>
        /// Constructs a VendorItem object.
        /// </summary>
        /// <param name="reader">IDataReader for a VendorItem domain object.</param>
        /// <returns>Constructed VendorItem object.</returns>
        public VendorItem Construct(IDataReader reader)
        {
            VendorItem vendorItem = new VendorItem();

            // RCount is read from every row as a 32-bit integer, alongside that row's own vendor
            // item fields.
            int ordCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordCount))
            {
                vendorItem.RCount = reader.GetInt32(ordCount);
            }

            int ordVendorItemID = reader.GetOrdinal("VendorItemID");
            if (!reader.IsDBNull(ordVendorItemID))
            {
                vendorItem.VendorItemID = reader.GetInt32(ordVendorItemID);
            }
            
            int ordItemID = reader.GetOrdinal("ItemID");
            if (!reader.IsDBNull(ordItemID))
            {
                vendorItem.ItemID = reader.GetInt32(ordItemID);
            }
            
            int ordVendorID = reader.GetOrdinal("VendorID");
            if (!reader.IsDBNull(ordVendorID))
            {
                vendorItem.VendorID = reader.GetInt32(ordVendorID);
            }
            
            int ordVendorPartNumber = reader.GetOrdinal("VendorPartNumber");
            if (!reader.IsDBNull(ordVendorPartNumber)) 
            {
                vendorItem.VendorPartNumber = reader.GetString(ordVendorPartNumber);
            }
            
            return vendorItem;
        }
    }
}
