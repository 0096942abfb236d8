/*
 * Bundles the vendor item search arguments into one object so they travel as a single identity
 * value. GetVendorItemSearchSelectionFactory binds ItemID, VendorID, VendorPartNumber,
 * CurrentPage, PageSize and SortBy to GetVendorItemSearch parameters, and every argument may be
 * null.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetVendorItemSearchIdentity
    {
        public GetVendorItemSearchIdentity(Nullable<int> itemID, Nullable<int> vendorID, string vendorPartNumber, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            ItemID = itemID;
            VendorID = vendorID;
            VendorPartNumber = vendorPartNumber;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public Nullable<int> ItemID { get; set; }
        public Nullable<int> VendorID { get; set; }
        public string VendorPartNumber { get; set; }
        public Nullable<int> CurrentPage { get; set; }
        public Nullable<int> PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
