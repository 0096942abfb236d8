namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Represents a SpecElementRuleExpression identity for the Search method
    /// </summary>
    internal class GetSpecElementRuleExpressionSearchIdentity {
        /// <summary>
        /// Constructor for GetSpecElementRuleExpressionSearchIdentity
        /// </summary>
        /// <param name="specElementRuleExpressionID">The SpecElementRuleExpression iD of the SpecElementRuleExpression to retrieve.</param>
        /// <param name="specSubGroupRuleID">The SpecSubGroupRuleID of the SpecElementRuleExpression to retrieve.</param>
        /// <param name="specGroupRuleID">The SpecGroupRuleID of the SpecElementRuleExpression to retrieve.</param>
        /// <param name="specID">The SpecID of the SpecElementRuleExpression to retrieve.</param>
        /// <param name="specElementRuleID">The SpecElementRuleID of the SpecElementRuleExpression to retrieve.</param>
        /// <param name="displayOrder">The DisplayOrder of the SpecElementRuleExpression to retrieve.</param>
        /// <param name="columnID">The ColumnID of the SpecElementRuleExpression to retrieve.</param>
        /// <param name="_operator">The Operator of the SpecElementRuleExpression to retrieve.</param>
        /// <param name="operand">The Operand of the SpecElementRuleExpression to retrieve.</param>
        /// <param name="operatorBitwise">The OperatorBitwise of the SpecElementRuleExpression to retrieve.</param>
        /// <param name="currentPage">Currentpage number</param>
        /// <param name="pageSize">Page size number</param>
        /// <param name="sortBy">Collection of columns to sort. Format: Column1 ASC,Column2 DESC,Column3</param>
        public GetSpecElementRuleExpressionSearchIdentity( int? specElementRuleExpressionID,
                                                              int? specSubGroupRuleID,
                                                              int? specGroupRuleID,
                                                              int? specID,
                                                              int? specElementRuleID,
                                                              short? displayOrder,
                                                              int? columnID,
                                                              string _operator,
                                                              string operand,
                                                              string operatorBitwise,
                                                              int? currentPage,
                                                              int? pageSize,
                                                              string sortBy ) {
            // This only holds search criteria. Null means no value was given for that criterion,
            // and nothing here checks the paging or sort values.
            SpecElementRuleExpressionID = specElementRuleExpressionID;
            SpecSubGroupRuleID = specSubGroupRuleID;
            SpecGroupRuleID = specGroupRuleID;
            SpecID = specID;
            SpecElementRuleID = specElementRuleID;
            DisplayOrder = displayOrder;
            ColumnID = columnID;
            Operator = _operator;
            Operand = operand;
            OperatorBitwise = operatorBitwise;
            // CurrentPage and PageSize are not range-checked here, so zero or negative values
            // reach the selection factory as given.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is stored as given, in the form "Column1 ASC,Column2 DESC,Column3". It is not
            // parsed or validated here.
            SortBy = sortBy;
        }

        public int? SpecElementRuleExpressionID {
            get;
            set;
        }

        public int? SpecSubGroupRuleID {
            get;
            set;
        }

        public int? SpecGroupRuleID {
            get;
            set;
        }

        public int? SpecID {
            get;
            set;
        }

        public int? SpecElementRuleID {
            get;
            set;
        }

        public short? DisplayOrder {
            get;
            set;
        }

        public int? ColumnID {
            get;
            set;
        }

        public string Operator {
            get;
            set;
        }

        public string Operand {
            get;
            set;
        }

        public string OperatorBitwise {
            get;
            set;
        }

        public int? CurrentPage {
            get;
            set;
        }

        public int? PageSize {
            get;
            set;
        }

        public string SortBy {
            get;
            set;
        }
    }
}
