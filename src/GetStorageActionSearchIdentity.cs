/*
 * Carries the filter, paging and sort values for a StorageAction search as one object. This lets
 * them travel as a single argument to the search selection factory, which copies each property
 * into a stored-procedure parameter of its own.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetStorageActionSearch identity.
    /// </summary>
    internal class GetStorageActionSearchIdentity
    {
        #region Constructors
        /// <summary>
        /// Stores every argument exactly as given, with no checks or defaults, so null values stay
        /// null.
        /// </summary>
        public GetStorageActionSearchIdentity
        (
            int? flags, 
            int? flagsOperator, 
            string storageActionName, 
            int? currentPage, 
            int? pageSize, 
            string sortBy
        )
        {
            Flags = flags;
            FlagsOperator = flagsOperator;
            StorageActionName = storageActionName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The values are nullable and settable, so a caller can leave any filter or paging value
        /// empty or change it after construction.
        /// </summary>
        public int? Flags { get; set; }
        public int? FlagsOperator { get; set; }
        public string StorageActionName { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        #endregion
    }
}
