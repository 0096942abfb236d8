/*
 * Turns the reader's current row into a new VendorItem, reading VendorItemID, ItemID and VendorID
 * as 32-bit integers and VendorPartNumber as a string. Columns are looked up by name and copied
 * only when not database null, and the reader is never advanced here.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct VendorItem domain objects.
    /// </summary>
    internal sealed class GetVendorItemByVendorItemIDFactory : IDomainObjectFactory<VendorItem>
    {
        /// <summary>
        /// Constructs a VendorItem object.
        /// </summary>
        /// <param name="reader">IDataReader for a VendorItem domain object.</param>
        /// <returns>Constructed VendorItem object.</returns>
        public VendorItem Construct(IDataReader reader)
        {
            VendorItem vendorItem = new VendorItem();

            // The Int32 reads match the DbType.Int32 used for VendorItemID by the by-ID selection
            // and delete factories.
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
            // A null part number leaves VendorPartNumber at its entity default.
            if (!reader.IsDBNull(ordVendorPartNumber)) 
            {
                vendorItem.VendorPartNumber = reader.GetString(ordVendorPartNumber);
            }
            
            return vendorItem;
        }
    }
}
