/*
 * Carries the arguments of a SpecElementRule search as one object, since the selection factory's
 * ConstructSelectCommand takes a single identity value.
 * SpecElementRuleRepository.GetSpecElementRuleSearch builds it from its parameters.
 * GetSpecElementRuleSearchSelectionFactory then reads each property into the matching
 * stored-procedure parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSpecElementRuleSearchIdentity
    {
        /// <summary>
        /// Copies every argument unchanged: nulls are kept, and currentPage and pageSize get no
        /// range check. sortBy may be null or any string, so none of these values is validated
        /// here.
        /// </summary>
        public GetSpecElementRuleSearchIdentity(
            Nullable<int> specElementRuleID,
            Nullable<int> specGroupRuleID,
            Nullable<int> specID,
            Nullable<int> specElementID,
            Nullable<short> displayOrder,
            Nullable<bool> updateCondition,
            Nullable<bool> updateComment,
            Nullable<int> currentPage,
            Nullable<int> pageSize,
            string sortBy)
        {
            SpecElementRuleID = specElementRuleID;
            SpecGroupRuleID = specGroupRuleID;
            SpecID = specID;
            SpecElementID = specElementID;
            DisplayOrder = displayOrder;
            UpdateCondition = updateCondition;
            UpdateComment = updateComment;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public Nullable<int> SpecElementRuleID { get; set; }
        public Nullable<int> SpecGroupRuleID { get; set; }
        public Nullable<int> SpecID { get; set; }
        public Nullable<int> SpecElementID { get; set; }
        public Nullable<short> DisplayOrder { get; set; }
        public Nullable<bool> UpdateCondition { get; set; }
        public Nullable<bool> UpdateComment { get; set; }
        public Nullable<int> CurrentPage { get; set; }
        public Nullable<int> PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
