/*
 * Carries the filter, paging and sort arguments of a CostItemCriteria search as one object,
 * because the selection factory's ConstructSelectCommand takes a single argument. The constructor
 * copies each argument unchanged, null values included. GetCostItemCriteriaSearchSelectionFactory
 * turns each property into a procedure parameter.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.Resources;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetCostItemCriteriaSearchIdentity
    {
		
        public GetCostItemCriteriaSearchIdentity(int? costItemCriteriaID, int? costItemID, string tableName, string fieldName, string value, int? currentPage, int? pageSize, string sortBy)
        {
            CostItemCriteriaID = costItemCriteriaID;
            CostItemID = costItemID;
            TableName = tableName;
            FieldName = fieldName;
            Value = value;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
				
        public int? CostItemCriteriaID
        {
            get;
            set;
        }

        public int? CostItemID
        {
            get;
            set;
        }

        public string TableName
        {
            get;
            set;
        }

        public string FieldName
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentPage and PageSize are nullable and stored as given; nothing here checks their
        /// range.
        /// </summary>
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
