/*
 * Builds a VendorItem from the reader's current row, reading the four vendor item columns and,
 * unlike the other VendorItem factories here, an ActionRequired string. Each is copied only when
 * not database null, and the reader is not advanced.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct VendorItem domain objects.
    /// </summary>
    internal class ProcessManyVendorItemXMLFactory : IDomainObjectFactory<VendorItem>
    {
        public VendorItem Construct(IDataReader reader)
        {
            VendorItem vendorItem = new VendorItem();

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

            // Only this factory reads ActionRequired, so using it on a result set without that
            // column makes GetOrdinal fail before any object is returned.
            int ordActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordActionRequired))
            {
                vendorItem.ActionRequired = reader.GetString(ordActionRequired);
            }

            return vendorItem;
        }
    }
}
