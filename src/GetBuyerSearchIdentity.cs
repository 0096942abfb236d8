/*
 * Carries the nine search and paging inputs from BuyerRepository.GetBuyerSearch to
 * GetBuyerSearchSelectionFactory, which turns each property into one stored-procedure parameter.
 * Null values are kept as null, and there are no defaults or checks for page number, page size or
 * sort text.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetBuyerSearchIdentity
    {
        public GetBuyerSearchIdentity(Nullable<Int32> buyerID, Nullable<Int32> locationID, String buyerName, String buyerDescription, Nullable<Boolean> active, Nullable<Int32> flags, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            BuyerID = buyerID;
            LocationID = locationID;
            BuyerName = buyerName;
            BuyerDescription = buyerDescription;
            Active = active;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        /// <summary>
        /// Setters are public, so any value can be changed after construction and before the
        /// command is built.
        /// </summary>
        public Nullable<Int32> BuyerID { get; set; }
        public Nullable<Int32> LocationID { get; set; }
        public String BuyerName { get; set; }
        public String BuyerDescription { get; set; }
        public Nullable<Boolean> Active { get; set; }
        public Nullable<Int32> Flags { get; set; }
        public Nullable<Int32> CurrentPage { get; set; }
        public Nullable<Int32> PageSize { get; set; }
        public String SortBy { get; set; }

    }
}
