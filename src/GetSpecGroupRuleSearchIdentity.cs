/*
 * Carries the search filters and paging settings for GetSpecGroupRuleSearch.
 * GetSpecGroupRuleSearchSelectionFactory copies each property into a stored procedure parameter of
 * matching type.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSpecGroupRuleSearchIdentity
    {
        /// <summary>
        /// Values are stored exactly as given with no checks. Every member is nullable or a
        /// reference type, so any of them may be null.
        /// </summary>
        public GetSpecGroupRuleSearchIdentity(int? specGroupRuleID,int? specID,String	name,Int16?	displayOrder, int? currentPage, int? pageSize, string sortBy)
        {
            SpecGroupRuleID=specGroupRuleID;
            SpecID=specID;
            Name=name;
            DisplayOrder=displayOrder;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int?         SpecGroupRuleID { get; set; }
        public int?         SpecID { get; set; }
        public String       Name { get; set; }
        public Int16?       DisplayOrder { get; set; }
        public int?         CurrentPage { get; set; }
        public int?         PageSize { get; set; }
        public string       SortBy { get; set; }
    }
}
