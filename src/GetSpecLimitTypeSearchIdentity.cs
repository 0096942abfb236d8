/*
 * Carries the filter, paging and sort values for a SpecLimitType search to
 * GetSpecLimitTypeSearchSelectionFactory, which copies each property into a stored-procedure
 * parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Data.Common;
    using System.Data.SqlClient;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal class GetSpecLimitTypeSearchIdentity
    {
        /// <summary>
        /// Stores every argument unchanged, nulls included. Nothing is validated here, so a
        /// negative page size or an unknown sortBy reaches the database as given.
        /// </summary>
        public GetSpecLimitTypeSearchIdentity(int? specLimitTypeID, int? specID, int? limitTypeID, int? displayOrder, string comment, string condition, string conditionColour, int? currentPage, int? pageSize, string sortBy)
        {
            this.SpecLimitTypeID = specLimitTypeID;
            this.SpecID = specID;
            this.LimitTypeID = limitTypeID;
            this.DisplayOrder = displayOrder;
            this.Comment = comment;
            this.Condition = condition;
            this.ConditionColour = conditionColour;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? SpecLimitTypeID { get; set; }

        public int? SpecID { get; set; }

        public int? LimitTypeID { get; set; }

        public int? DisplayOrder { get; set; }

        public string Comment { get; set; }

        public string Condition { get; set; }

        public string ConditionColour { get; set; }

        /// <summary>
        /// CurrentPage, PageSize and SortBy travel as plain parameters next to the filters, and the
        /// stored procedure decides how to apply them.
        /// </summary>
        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
