/*
 * Holds the search criteria and paging settings that SpecRuleRepository.GetSpecRuleSearch
 * collects. GetSpecRuleSearchSelectionFactory then turns each property into a parameter of the
 * GetSpecRuleSearch stored procedure.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSpecRuleSearchIdentity
    {
        /// <summary>
        /// Stores each argument unchanged; nulls are kept and passed on to the command as they are.
        /// </summary>
        public GetSpecRuleSearchIdentity(
          int? specRuleID,
          int? specID,
          int? displayOrder,
          int? occurance,
          string fieldName,
          string @operator,
          string operand,
          string condition,
          int? currentPage,
          int? pageSize,
          string sortBy
        )
        {
            this.SpecRuleID = specRuleID;
            this.SpecID = specID;
            this.DisplayOrder = displayOrder;
            this.Occurance = occurance;
            this.FieldName = fieldName;
            // The @ prefix lets the C# keyword operator be used as a parameter name.
            this.Operator = @operator;
            this.Operand = operand;
            this.Condition = condition;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        public int? SpecRuleID
        {
            get;
            set;
        }

        public int? SpecID
        {
            get;
            set;
        }

        public int? DisplayOrder
        {
            get;
            set;
        }

        public int? Occurance
        {
            get;
            set;
        }

        public string FieldName
        {
            get;
            set;
        }

        public string Operator
        {
            get;
            set;
        }

        public string Operand
        {
            get;
            set;
        }

        public string Condition
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentPage and PageSize are only carried here; this class does no range checking on
        /// them.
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
