namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;

    /// <summary>
    /// Holds the criteria of a control limit rule template search.
    /// </summary>
    internal class GetControlLimitRuleTemplateSearchIdentity
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GetControlLimitRuleTemplateSearchIdentity"/> class.
        /// </summary>
        /// <param name="controlLimitRuleTemplateID">The Control Limit Rule Template ID.</param>   
        /// <param name="controlLimitTemplateID">The Control Limit Template ID.</param>   
        /// <param name="evaluartionOrder">The Evaluartion Order.</param>   
        /// <param name="sQCLimitTypeID">The SQCLimit Type ID.</param>   
        /// <param name="_operator">The Operator.</param>   
        /// <param name="value1">The Value 1.</param>   
        /// <param name="value2">The Value 2.</param>   
        /// <param name="active">The Active.</param>   
        /// <param name="flags">The Flags.</param>   
        /// <param name="currentPage">The Current Page.</param>   
        /// <param name="pageSize">The Page Size.</param>   
        /// <param name="sortBy">The Sort By.</param>   
        public GetControlLimitRuleTemplateSearchIdentity(long? controlLimitRuleTemplateID, long? controlLimitTemplateID, short? evaluartionOrder, int? sQCLimitTypeID, string _operator, string value1, string value2, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
			// Values are stored as given; null criteria are passed through unchanged.
			this.ControlLimitRuleTemplateID = controlLimitRuleTemplateID;
			this.ControlLimitTemplateID = controlLimitTemplateID;
			this.EvaluartionOrder = evaluartionOrder;
			this.SQCLimitTypeID = sQCLimitTypeID;
			this.Operator = _operator;
			this.Value1 = value1;
			this.Value2 = value2;
			this.Active = active;
			this.Flags = flags;
			// Paging and sort travel with the filter criteria in this one object.
			this.CurrentPage = currentPage;
			// No range checks are made here on page number or size; zero or negative values are
			// passed on as given.
			this.PageSize = pageSize;
			// SortBy is held as free text and is not checked against column names here.
			this.SortBy = sortBy;
        }
        #endregion

	#region Properties
        /// <summary>
        /// Gets or sets the Control Limit Rule Template ID.
        /// </summary>
        /// <value>
        /// The ControlLimitRuleTemplateID.
        /// </value>
        public long? ControlLimitRuleTemplateID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Control Limit Template ID.
        /// </summary>
        /// <value>
        /// The ControlLimitTemplateID.
        /// </value>
        public long? ControlLimitTemplateID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Evaluartion Order.
        /// </summary>
        /// <value>
        /// The EvaluartionOrder.
        /// </value>
        public short? EvaluartionOrder
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the SQCLimit Type ID.
        /// </summary>
        /// <value>
        /// The SQCLimitTypeID.
        /// </value>
        public int? SQCLimitTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Operator.
        /// </summary>
        /// <value>
        /// The Operator.
        /// </value>
        public string Operator
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Value 1.
        /// </summary>
        /// <value>
        /// The Value1.
        /// </value>
        public string Value1
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Value 2.
        /// </summary>
        /// <value>
        /// The Value2.
        /// </value>
        public string Value2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Active.
        /// </summary>
        /// <value>
        /// The Active.
        /// </value>
        public bool? Active
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Flags.
        /// </summary>
        /// <value>
        /// The Flags.
        /// </value>
        public int? Flags
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Current Page.
        /// </summary>
        /// <value>
        /// The CurrentPage.
        /// </value>
        public int? CurrentPage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Page Size.
        /// </summary>
        /// <value>
        /// The PageSize.
        /// </value>
        public int? PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Sort By.
        /// </summary>
        /// <value>
        /// The SortBy.
        /// </value>
        public string SortBy
        {
            get;
            set;
        }
        #endregion
    }

}
