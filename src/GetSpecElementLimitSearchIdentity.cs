namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the GetSpecElementLimitSearch implementation of identity used in the search.
    /// </summary>
    internal class GetSpecElementLimitSearchIdentity
    {
        /// <summary>
        /// This is a plain holder for the search arguments. No value is checked or defaulted, so
        /// nulls are passed on exactly as given.
        /// </summary>
        public GetSpecElementLimitSearchIdentity(int? specElementLimitID, int? specID, int? specElementID, int? specLimitTypeID, string operator1, string operand1, string operand1Type, string operatorBitwise, string operator2, string operand2, string operand2Type, int? unitID, string comment, string equation, int? currentPage, int? pageSize, string sortBy)
        {
            SpecElementLimitID = specElementLimitID;
            SpecID = specID;
            SpecElementID = specElementID;
            SpecLimitTypeID = specLimitTypeID;
            Operator1 = operator1;
            Operand1 = operand1;
            Operand1Type = operand1Type;
            OperatorBitwise = operatorBitwise;
            Operator2 = operator2;
            Operand2 = operand2;
            Operand2Type = operand2Type;
            UnitID = unitID;
            Comment = comment;
            Equation = equation;
            // CurrentPage, PageSize and SortBy may be null. How a null is treated depends on the
            // code that builds the search command.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets the specElementLimitID.
        /// </summary>
        public int? SpecElementLimitID { get; set; }

        /// <summary>
        /// Gets or sets the specID.
        /// </summary>
        public int? SpecID { get; set; }

        /// <summary>
        /// Gets or sets the specElementID.
        /// </summary>
        public int? SpecElementID { get; set; }

        /// <summary>
        /// Gets or sets the specLimitTypeID.
        /// </summary>
        public int? SpecLimitTypeID { get; set; }

        /// <summary>
        /// Gets or sets the operator1.
        /// </summary>
        public string Operator1 { get; set; }

        /// <summary>
        /// Gets or sets the operand1.
        /// </summary>
        public string Operand1 { get; set; }

        /// <summary>
        /// Gets or sets the operand1Type.
        /// </summary>
        public string Operand1Type { get; set; }

        /// <summary>
        /// Gets or sets the operatorBitwise.
        /// </summary>
        public string OperatorBitwise { get; set; }

        /// <summary>
        /// Gets or sets the operator2.
        /// </summary>
        public string Operator2 { get; set; }

        /// <summary>
        /// Gets or sets the operand2.
        /// </summary>
        public string Operand2 { get; set; }

        /// <summary>
        /// Gets or sets the operand2Type.
        /// </summary>
        public string Operand2Type { get; set; }

        /// <summary>
        /// Gets or sets the unitID.
        /// </summary>
        public int? UnitID { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the equation.
        /// </summary>
        public string Equation { get; set; }

        /// <summary>
        /// Gets or sets the CurrentPage.
        /// </summary>
        public int? CurrentPage { get; set; }

        /// <summary>
        /// Gets or sets the PageSize.
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets or sets the SortBy.
        /// </summary>
        public string SortBy { get; set; }
    }
}
