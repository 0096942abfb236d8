/*
 * Carries the asset type search criteria and paging settings from the repository to the search
 * selection factory. That factory turns each property into one stored procedure parameter. Every
 * property is nullable or a reference, so any criterion can be left out. The constructor simply
 * copies its eight arguments in the order received.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAssetTypeSearchIdentity
    {


       
    

    public GetAssetTypeSearchIdentity(int? assetTypeID,string assetTypeName,Nullable<int> flags,Nullable<short> divisionID,bool? active,int? currentPage,int? pageSize,string sortBy)
            {
        AssetTypeID = assetTypeID;    
            
        AssetTypeName = assetTypeName;    
            
        Flags = flags;    
            
        DivisionID = divisionID;    
            
        Active = active;    
            
        CurrentPage = currentPage;    
            
        PageSize = pageSize;    
            
        SortBy = sortBy;    
            }

        #region Proactive
        public int? AssetTypeID { get; set; }
       
        public string AssetTypeName { get; set; }
       
        public int? Flags { get; set; }
       
        /// <summary>
        /// DivisionID is short here and is sent as Int16 by the search factory.
        /// </summary>
        public short? DivisionID { get; set; }
       
        public bool? Active { get; set; }
       
        /// <summary>
        /// CurrentPage and PageSize are passed on unchanged; no range check happens here, so zero,
        /// negative or null values reach the procedure as given.
        /// </summary>
        public int? CurrentPage { get; set; }
       
        public int? PageSize { get; set; }
       
        public string SortBy { get; set; }
       
        #endregion    
    }
}
