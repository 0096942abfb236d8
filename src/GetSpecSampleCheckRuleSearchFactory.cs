/*
 * Builds SpecSampleCheckRule entities from rows of a search result, and defines the object that
 * carries the search filters, paging and sort values. GetSpecSampleCheckRuleSearchSelectionFactory
 * passes each property of GetSpecSampleCheckRuleSearchIdentity as one parameter of the
 * GetSpecSampleCheckRuleSearch procedure. Construct reads the same columns as the by-ID row
 * factory plus RCount, which it reads first. A result without an RCount column therefore cannot be
 * read here.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Domain Object Factory

    /// <summary>
    /// Factory to construct a SpecSampleCheckRule
    /// </summary>
    internal class GetSpecSampleCheckRuleSearchFactory : IDomainObjectFactory<SpecSampleCheckRule>
    {
        #region IDomainObjectFactory<SpecSampleCheckRule> Members

        /// <summary>
        /// Factory method to construct a record of SpecSampleCheckRule
        /// </summary>
        /// <param name="reader">IDataReader containing the fields of the SpecSampleCheckRule
        /// and the retrieved row from the database</param>
        /// <returns>A SpecSampleCheckRule instance</returns>
        public SpecSampleCheckRule Construct(IDataReader reader)
        {
            // One new object is made per row. Construct does not call Read, so the caller advances
            // the reader and calls this once for each row.
            SpecSampleCheckRule specSampleCheckRule = new SpecSampleCheckRule();

            // RCount is the one column this factory reads that the by-ID factory does not. It is
            // copied onto the entity like any other column, so each row's entity carries the
            // RCount value of that row.
            int indexRCount = reader.GetOrdinal("RCount");
            // As with every column below, a database null skips the read and leaves the property
            // as the constructor set it.
            if (!reader.IsDBNull(indexRCount))
            {
                specSampleCheckRule.RCount = reader.GetInt32(indexRCount);
            }
            int indexSpecSampleCheckRuleID = reader.GetOrdinal("SpecSampleCheckRuleID");
            if (!reader.IsDBNull(indexSpecSampleCheckRuleID))
            {
                specSampleCheckRule.SpecSampleCheckRuleID = reader.GetInt32(indexSpecSampleCheckRuleID);
            }
            int indexSpecID = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(indexSpecID))
            {
                specSampleCheckRule.SpecID = reader.GetInt32(indexSpecID);
            }
            int indexDisplayOrder = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(indexDisplayOrder))
            {
                // GetInt16 requires a 16-bit column here, matching the short DisplayOrder filter
                // and the Int16 parameter the search sends.
                specSampleCheckRule.DisplayOrder = reader.GetInt16(indexDisplayOrder);
            }
            int indexOccurance = reader.GetOrdinal("Occurance");
            if (!reader.IsDBNull(indexOccurance))
            {
                specSampleCheckRule.Occurance = reader.GetInt32(indexOccurance);
            }
            int indexFieldName = reader.GetOrdinal("FieldName");
            if (!reader.IsDBNull(indexFieldName))
            {
                specSampleCheckRule.FieldName = reader.GetString(indexFieldName);
            }
            int indexOperator = reader.GetOrdinal("Operator");
            if (!reader.IsDBNull(indexOperator))
            {
                specSampleCheckRule.Operator = reader.GetString(indexOperator);
            }
            int indexOperand = reader.GetOrdinal("Operand");
            if (!reader.IsDBNull(indexOperand))
            {
                specSampleCheckRule.Operand = reader.GetString(indexOperand);
            }
            int indexCondition = reader.GetOrdinal("Condition");
            if (!reader.IsDBNull(indexCondition))
            {
                specSampleCheckRule.Condition = reader.GetString(indexCondition);
            }
            int indexComment = reader.GetOrdinal("Comment");
            if (!reader.IsDBNull(indexComment))
            {
                specSampleCheckRule.Comment = reader.GetString(indexComment);
            }
            int indexAction = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(indexAction))
            {
                specSampleCheckRule.Action = reader.GetString(indexAction);
            }
            int indexActionType = reader.GetOrdinal("ActionType");
            if (!reader.IsDBNull(indexActionType))
            {
                specSampleCheckRule.ActionType = reader.GetString(indexActionType);
            }
            int indexEquation = reader.GetOrdinal("Equation");
            if (!reader.IsDBNull(indexEquation))
            {
                specSampleCheckRule.Equation = reader.GetString(indexEquation);
            }
            int indexFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(indexFlags))
            {
                specSampleCheckRule.Flags = reader.GetInt32(indexFlags);
            }
            int indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                specSampleCheckRule.CreatedBy = reader.GetString(indexCreatedBy);
            }
            int indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn))
            {
                specSampleCheckRule.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }
            int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexLastUpdatedBy))
            {
                specSampleCheckRule.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }
            int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexLastUpdatedOn))
            {
                specSampleCheckRule.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }
            int indexActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(indexActive))
            {
                // The Active column must hold a bit or boolean value for GetBoolean to read it.
                specSampleCheckRule.Active = reader.GetBoolean(indexActive);
            }
            // A new entity is always returned, even if every column was null.
            return specSampleCheckRule;
        }
        #endregion
    }
    #endregion

    #region Search Parameters Class
    /// <summary>
    /// Class to use the many parameters needed to search SpecSampleCheckRules
    /// </summary>
    internal class GetSpecSampleCheckRuleSearchIdentity
    {
        /// <summary>
        /// All seventeen arguments are positional, with eight strings in a row from fieldName to
        /// equation. Swapping two of those still compiles and silently filters on the wrong column,
        /// so named arguments are the way to call this. The parameter is spelled _operator because
        /// operator is a C# keyword.
        /// </summary>
        public GetSpecSampleCheckRuleSearchIdentity(int? specSampleCheckRuleID, int? specID, short? displayOrder, int? occurance, 
            string fieldName, string _operator, string operand, string condition, 
            string comment, string action, string actionType, string equation, 
            int? flags, bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            // The constructor only copies values and validates nothing. A negative page, a zero
            // page size or an empty sort string reach the selection factory unchanged.
            SpecSampleCheckRuleID = specSampleCheckRuleID;
            SpecID = specID;
            DisplayOrder = displayOrder;
            Occurance = occurance;
            FieldName = fieldName;
            Operator = _operator;
            Operand = operand;
            Condition = condition;
            Comment = comment;
            Action = action;
            ActionType = actionType;
            Equation = equation;
            Flags = flags;
            Active = active;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        /// <summary>
        /// Every filter is nullable so a caller can leave it unset. The selection factory passes
        /// each property as it stands, null included, and this class gives null no meaning of its
        /// own.
        /// </summary>
        public int? SpecSampleCheckRuleID { get; set; }
        public int? SpecID { get; set; }
        /// <summary>
        /// DisplayOrder is short so that it matches the Int16 parameter the selection factory
        /// sends.
        /// </summary>
        public short? DisplayOrder { get; set; }
        public int? Occurance { get; set; }
        public string FieldName { get; set; }
        public string Operator { get; set; }
        public string Operand { get; set; }
        public string Condition { get; set; }
        public string Comment { get; set; }
        public string Action { get; set; }
        public string ActionType { get; set; }
        public string Equation { get; set; }
        public int? Flags { get; set; }
        /// <summary>
        /// No audit columns such as CreatedBy or LastUpdatedOn appear among these properties, so a
        /// search built from this class cannot filter on them.
        /// </summary>
        public bool? Active { get; set; }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are not entity fields. They are paging and ordering
        /// input, sent as the currentPage, pageSize and sortBy parameters.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }

    }
    #endregion
}
