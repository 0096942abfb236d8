/*
 * Carries every input for the SQCActionRuleItem search as one object. The constructor copies its
 * eleven arguments into the same-named properties without checking them, and
 * GetSQCActionRuleItemSearchSelectionFactory turns each property into a stored procedure
 * parameter. All properties are nullable value types or strings, so any of them can be left null.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Holds identifying values to retrieve SQCActionRuleItem business entities.
	/// </summary>
	internal class GetSQCActionRuleItemSearchIdentity
	{
		/// <summary>
		/// Creates a GetSQCActionRuleItemSearchIdentity object that holds all the identifying values to retrieve SQCActionRuleItem business entities.
		/// </summary>
        public GetSQCActionRuleItemSearchIdentity(Nullable<Int32> sQCActionRuleItemID, Nullable<Int32> sQCActionRuleID, Nullable<Int32> dataPointTypeID, Nullable<Int32> sQCActionID, String expression, Nullable<Int32> sequence, Nullable<bool> active, Nullable<Int32> flags, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
		{
			// Arguments are stored as given. No defaults are filled in, and no range checks are
			// made on the page values.
			this.SQCActionRuleItemID = sQCActionRuleItemID;
			this.SQCActionRuleID = sQCActionRuleID;
			this.DataPointTypeID = dataPointTypeID;
			this.SQCActionID = sQCActionID;
			this.Expression = expression;
			this.Sequence = sequence;
            this.Active = active;
            this.Flags = flags;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
		}

        public Nullable<Int32> SQCActionRuleItemID { get; set; }

        public Nullable<Int32> SQCActionRuleID { get; set; }

        public Nullable<Int32> DataPointTypeID { get; set; }

        public Nullable<Int32> SQCActionID { get; set; }

        public String Expression { get; set; }

        public Nullable<Int32> Sequence { get; set; }

        public Nullable<bool> Active { get; set; }

        public Nullable<Int32> Flags { get; set; }

        /// <summary>
        /// CurrentPage, PageSize and SortBy are not entity fields. They only travel to the search
        /// command as the currentPage, pageSize and sortBy parameters.
        /// </summary>
        public Nullable<Int32> CurrentPage { get; set; }

        public Nullable<Int32> PageSize { get; set; }

        public String SortBy { get; set; }
	}
}
