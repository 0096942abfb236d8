/*
 * Carries the seven optional search arguments for a SpecType search from the repository to
 * GetSpecTypeSearchSelectionFactory, which copies each property into a stored procedure parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSpecTypeSearchIdentity
    {
        /// <summary>
        /// All six integer arguments share the type Nullable&lt;Int32&gt;, so a caller that swaps
        /// two of them still compiles; arguments are matched by position only.
        /// </summary>
        public GetSpecTypeSearchIdentity(Nullable<Int32> spectypeID, Nullable<Int32> locationID, Nullable<Int32> worktypeID, Nullable<Int32> flags, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            SpecTypeID = spectypeID;
            LocationID = locationID;
            WorktypeID = worktypeID;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;

        }
        public Nullable<Int32> SpecTypeID
        {
            get;
            set;
        }
        public Nullable<Int32> LocationID
        {
            get;
            set;
        }
        public Nullable<Int32> WorktypeID
        {
            get;
            set;
        }
        public Nullable<Int32> Flags
        {
            get;
            set;
        }
        public Nullable<Int32> CurrentPage
        {
            get;
            set;
        }
        public Nullable<Int32> PageSize
        {
            get;
            set;
        }
        public String SortBy
        {
            get;
            set;
        }
    }
}
