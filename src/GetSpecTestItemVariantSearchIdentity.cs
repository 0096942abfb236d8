/*
 * Carries the filter, paging and sort values for a variant search as one object, so a single
 * selection-factory argument can hold them all.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;

    internal class GetSpecTestItemVariantSearchIdentity
    {
        /// <summary>
        /// Values are stored exactly as given: nulls stay null and nothing is checked. A page size
        /// of zero or a negative page number passes unchanged to whatever builds the command.
        /// </summary>
        public GetSpecTestItemVariantSearchIdentity(int? specTestItemVariantID, int? specTestItemCheckRuleID, int? specID, string target, int? flags, int? schemeID, int? currentPage, int? pageSize, string sortBy)
        {
            SpecTestItemVariantID = specTestItemVariantID;
            SpecTestItemCheckRuleID = specTestItemCheckRuleID;
            SpecID = specID;
            Target = target;
            Flags = flags;
            SchemeID = schemeID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Every property has a public setter, so a criterion can be changed after construction and
        /// the same object reused.
        /// </summary>
        public int? SpecTestItemVariantID
        {
            get;
            set;
        }

        public int? SpecTestItemCheckRuleID
        {
            get;
            set;
        }

        public int? SpecID
        {
            get;
            set;
        }

        public string Target
        {
            get;
            set;
        }

        public int? Flags
        {
            get;
            set;
        }

        public int? SchemeID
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
