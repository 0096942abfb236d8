/*
 * Bundles the filter, paging and sort inputs of a storage material type search, which
 * GetStorageMaterialTypeSearchSelectionFactory turns into one procedure parameter each. Every
 * member can be null. The constructor sets all eight, and they stay settable afterwards.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetStorageMaterialTypeSearchIdentity
	{		
        public GetStorageMaterialTypeSearchIdentity(Nullable<bool> active,
            Nullable<int> flags,
            Nullable<int> flagsOperator,
            string storageMaterialTypeName,
            Nullable<int> location,
            Nullable<int> currentPage,
            Nullable<int> pageSize,
            string sortBy)
		{	
			this.Active = active;
			this.Flags = flags;
            this.FlagsOperator = flagsOperator;
			this.StorageMaterialTypeName = storageMaterialTypeName;
            this.Location = location;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
		}

        public Nullable<bool> Active { get; set; }
		public Nullable<int> Flags { get; set; }
        public Nullable<int> FlagsOperator { get; set; }
        public string StorageMaterialTypeName { get; set; }
        /// <summary>
        /// Location is sent as the procedure's location parameter. CurrentPage and PageSize
        /// likewise go as Int32 values, null included.
        /// </summary>
        public Nullable<int> Location { get; set; }
        public Nullable<int> CurrentPage { get; set; }
        public Nullable<int> PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
