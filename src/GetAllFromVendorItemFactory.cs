/*
 * Maps the reader's current row to a new VendorItem by finding the VendorItemID, ItemID, VendorID
 * and VendorPartNumber columns by name and copying each one that is not database null. The class
 * holds no state and never moves the reader, so the caller positions it on a row and calls
 * Construct once per row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct VendorItem domain objects.
    /// </summary>
    internal class GetAllFromVendorItemFactory : IDomainObjectFactory<VendorItem>
    {
        /// <summary>
        /// Constructs a VendorItem object.
        /// </summary>
        /// <param name="reader">IDataReader for a VendorItem domain object.</param>
        /// <returns>Constructed VendorItem object.</returns>
        public VendorItem Construct(IDataReader reader)
        {
            VendorItem vendorItem = new VendorItem();

            // GetOrdinal fails if the result set has no column of this name, so all four columns
            // must be returned even when their values are null.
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
