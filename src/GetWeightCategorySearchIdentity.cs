/*
 * Groups the criteria of a weight category search into one object so they can travel as a single
 * argument. The constructor copies its nine arguments into the matching properties without
 * validation, and every property stays settable afterwards.
 */
using System;



namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetWeightCategorySearchIdentity
    {
        #region Constructor
    
        /// <summary>
        /// The nullable parameters let any criterion be left as null, and the constructor passes
        /// nulls through unchanged. It checks no relationship between CurrentPage and PageSize, or
        /// between the two flag values.
        /// </summary>
        public GetWeightCategorySearchIdentity(Int32? locationID, String weightCategoryName, String weightCategoryDescription, Boolean? active, Int32? currentPage, Int32? pageSize, String sortBy, Int32? weightCategoryFlags, Int32? weightCategoryFlagsOperator)
        {
            LocationID = locationID;
            WeightCategoryName = weightCategoryName;
            WeightCategoryDescription = weightCategoryDescription;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
            WeightCategoryFlags = weightCategoryFlags;
            WeightCategoryFlagsOperator = weightCategoryFlagsOperator;
        }
    
        #endregion
    
        public Int32? LocationID
        {
            get;
            set;
        }
        public String WeightCategoryName
        {
            get;
            set;
        }
        public String WeightCategoryDescription
        {
            get;
            set;
        }
        public Boolean? Active
        {
            get;
            set;
        }
        public Int32? CurrentPage
        {
            get;
            set;
        }
        public Int32? PageSize
        {
            get;
            set;
        }
        public String SortBy
        {
            get;
            set;
        }
        public Int32? WeightCategoryFlags
        {
            get;
            set;
        }
        public Int32? WeightCategoryFlagsOperator
        {
            get;
            set;
        }
    }
}
