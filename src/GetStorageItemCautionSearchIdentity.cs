/*
 * Carries the four search criteria for a paged StorageItemCaution search as one object, so the
 * search selection factory, which takes a single identity argument, can copy each property into
 * its stored procedure parameter of the matching name.
 */
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetStorageItemCautionSearchIdentity
    {
        /// <summary>
        /// Stores each argument as given, with no range or null checks, so null values reach the
        /// command unchanged.
        /// </summary>
        public GetStorageItemCautionSearchIdentity(int? storageItemID, int? currentPage, int? pageSize, string sortBy)
        {
            StorageItemID = storageItemID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? StorageItemID 
        { 
            get;
            set;            
        }

        public int? CurrentPage 
        { 
            get;
            set;            
        }

        public int? PageSize 
        { 
            get;
            set;            
        }

        public string SortBy 
        { 
            get;
            set;            
        }
    }
}
