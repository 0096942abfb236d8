using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetAssetSearchIdentity
    /// </summary>
    internal class GetAssetSearchIdentity
    {
        /// <summary>
        /// GetAssetSearchIdentity
        /// </summary>
        /// <param name="assetID">assetID search criteria</param>
        /// <param name="assetName">assetName search criteria</param>
        /// <param name="assetDescription">assetDescription search criteria</param>
        /// <param name="assetTypeID">assetTypeID search criteria</param>
        /// <param name="divisionID">divisionID search criteria</param>
        /// <param name="assetNo">assetNo search criteria</param>
        /// <param name="assetSubTypeID">assetSubTypeID search criteria</param>
        /// <param name="flags">flags search criteria</param>
        /// <param name="statusID">statusID search criteria</param>
        /// <param name="currentPage">currentPage search criteria</param>
        /// <param name="pageSize">pageSize search criteria</param>
        /// <param name="sortBy">sortBy search criteria</param>
        public GetAssetSearchIdentity(int? assetID, string assetName, string assetDescription, int? assetTypeID, short? divisionID, string assetNo, int? assetSubTypeID, int? flags, int? statusID, int? currentPage, int? pageSize, string sortBy)
        {
            // Values are stored as given; a null criterion is passed through to the procedure,
            // which decides what an absent filter means.
            AssetID = assetID;
            AssetName = assetName;
            AssetDescription = assetDescription;
            AssetTypeID = assetTypeID;
            DivisionID = divisionID;
            AssetNo = assetNo;
            AssetSubTypeID = assetSubTypeID;
            Flags = flags;
            StatusID = statusID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }       
        
        /// <summary>
        /// AssetID
        /// </summary>
        public int? AssetID
        {
            get;
            set;
        }
		
        /// <summary>
        /// AssetName
        /// </summary>
        public string AssetName
        {
            get;
            set;
        }
		
        /// <summary>
        /// AssetDescription
        /// </summary>
        public string AssetDescription
        {
            get;
            set;
        }
		
        /// <summary>
        /// AssetTypeID
        /// </summary>
        public int? AssetTypeID
        {
            get;
            set;
        }
		
        /// <summary>
        /// DivisionID
        /// </summary>
        public short? DivisionID
        {
            get;
            set;
        }
		
        /// <summary>
        /// AssetNo
        /// </summary>
        public string AssetNo
        {
            get;
            set;
        }
		
        /// <summary>
        /// AssetSubTypeID
        /// </summary>
        public int? AssetSubTypeID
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
        /// StatusID
        /// </summary>
        public int? StatusID
        {
            get;
            set;
        }

        /// <summary>
        /// Element for set current page
        /// </summary>
        public int? CurrentPage
        {
            // Null values are sent as NULL; the procedure sets the paging default.
            get;
            set;
        }

        /// <summary>
        /// Element for amount of rows by page
        /// </summary>
        public int? PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// Element for order by results
        /// </summary>
        public string SortBy
        {
            // Passed as a string parameter, so the procedure alone interprets the sort text.
            get;
            set;
        }
    }
}
