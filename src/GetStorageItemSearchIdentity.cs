using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetStorageItemSearchIdentity.
    /// </summary>
    class GetStorageItemSearchIdentity
    {
        /// <summary>
        /// Constructor for GetStorageItemSearchIdentity
        /// </summary>
        /// <param name="storageItemID">storageItemID as a int?.</param>
        /// <param name="storageItemName">storageItemName as a string.</param>
        /// <param name="storageItemTemplateID">storageItemTemplateID as a int?.</param>
        /// <param name="parentStorageItemID">parentStorageItemID as a int?.</param>
        /// <param name="active">active as a bool?.</param>
        /// <param name="statusID">statusID as a int?.</param>
        /// <param name="locationID">locationID as a int?.</param>
        /// <param name="clientID">clientID as a int?.</param>
        /// <param name="storageMaterialTypeID">storageMaterialTypeID as a int?.</param>
        /// <param name="flags">flags as a int?.</param>
        /// <param name="flagsOperator">flagsOperator as a int?.</param>
        /// <param name="multipleLocationIDs">multipleLocationIDs as a string.</param>
        /// <param name="currentPage">currentPage as a int?.</param>
        /// <param name="pageSize">pageSize as a int?.</param>
        /// <param name="sortBy">sortBy as a string.</param>
        public GetStorageItemSearchIdentity(int? storageItemID, string storageItemName, int? storageItemTemplateID, int? parentStorageItemID, bool? active, int? statusID, int? locationID, int? clientID, int? storageMaterialTypeID, int? flags, int? flagsOperator, string multipleLocationIDs, int? currentPage, int? pageSize, string sortBy)
        {
            // Values are stored as given with no checks; any null criterion is passed on to the
            // search procedure as a database null.
            StorageItemID = storageItemID;
            StorageItemName = storageItemName;
            StorageItemTemplateID = storageItemTemplateID;
            ParentStorageItemID = parentStorageItemID;
            Active = active;
            StatusID = statusID;
            LocationID = locationID;
            ClientID = clientID;
            StorageMaterialTypeID = storageMaterialTypeID;
            Flags = flags;
            FlagsOperator = flagsOperator;
            // MultipleLocationIDs is a single string handed to the procedure unparsed, so its
            // format is whatever the procedure expects.
            MultipleLocationIDs = multipleLocationIDs;
            // Paging values are not validated here; a zero or negative page or size reaches the
            // procedure unchanged.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is passed through as text without being checked against any list of columns.
            SortBy = sortBy;
        }

        /// <summary>
        /// StorageItemID
        /// </summary>
        public int? StorageItemID
        {
            get;
            set;
        }

        /// <summary>
        /// StorageItemName
        /// </summary>
        public string StorageItemName
        {
            get;
            set;
        }

        /// <summary>
        /// StorageItemTemplateID
        /// </summary>
        public int? StorageItemTemplateID
        {
            get;
            set;
        }

        /// <summary>
        /// ParentStorageItemID
        /// </summary>
        public int? ParentStorageItemID
        {
            get;
            set;
        }

        /// <summary>
        /// Active
        /// </summary>
        public bool? Active
        {
            get;
            set;
        }

        /// <summary>
        /// StatusID
        /// </summary>
        public int? StatusID
        {
            get;
            set;
        }

        /// <summary>
        /// LocationID
        /// </summary>
        public int? LocationID
        {
            get;
            set;
        }


        /// <summary>
        /// ClientID
        /// </summary>
        public int? ClientID
        {
            get;
            set;
        }

        /// <summary>
        /// StorageMaterialTypeID
        /// </summary>
        public int? StorageMaterialTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Flags
        /// </summary>
        public int? Flags
        {
            get;
            set;
        }

        /// <summary>
        /// FlagsOperator
        /// </summary>
        public int? FlagsOperator
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentPage
        /// </summary>
        public int? CurrentPage
        {
            get;
            set;
        }

        /// <summary>
        /// PageSize
        /// </summary>
        public int? PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// SortBy
        /// </summary>
        public string SortBy
        {
            get;
            set;
        }

        /// <summary>
        /// MultipleLocationIDs
        /// </summary>
        public string MultipleLocationIDs
        {
            get;
            set;
        }
    }
}
