/*
 * Holds the criteria for a CostItemExtended search: an optional ID, four text filters, two paging
 * values and a sort string. It does no validation. GetCostItemExtendedSearchSelectionFactory
 * copies each property, nulls included, into a stored-procedure parameter.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Summary description for GetCostItemExtendedSearchIdentity.
	/// </summary>
	class GetCostItemExtendedSearchIdentity
	{
        /// <summary>
        /// Nullable, so the search can be built with null for the ID; null is passed on as the
        /// parameter value.
        /// </summary>
        private int? mCostItemExtendedID;
        private string mCostCode;
        private string mBelongsTo;
        private string mRecordID;
        private string mCostDesc;
        /// <summary>
        /// The paging values are stored as given, with no check that they are positive. For
        /// example, a PageSize of 0 stays 0.
        /// </summary>
        private int? mCurrentPage;
        private int? mPageSize;
        private string mSortBy;

	    /// <summary>
	    /// Assigns through the properties rather than the fields, so any logic in a setter also
	    /// runs during construction.
	    /// </summary>
	    public GetCostItemExtendedSearchIdentity(int? costItemExtendedID, string costCode, string belongsTo, string recordID, string costDesc, int? currentPage, int? pageSize, string sortBy)
		{
            this.CostItemExtendedID = costItemExtendedID;
            this.CostCode = costCode;
			this.BelongsTo = belongsTo;
			this.RecordID = recordID;
			this.CostDesc = costDesc;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
		}

        public int? CostItemExtendedID
        {
            get { return this.mCostItemExtendedID; }
            set { this.mCostItemExtendedID = value; }
        }

        public string CostCode
        {
            get { return this.mCostCode; }
            set { this.mCostCode = value; }
        }

		public string BelongsTo
		{
			get { return this.mBelongsTo; }
			set { this.mBelongsTo = value; }
		}

		public string RecordID
		{
			get { return this.mRecordID; }
			set { this.mRecordID = value; }
		}

		public string CostDesc
		{
			get { return this.mCostDesc; }
			set { this.mCostDesc = value; }
		}

        public int? CurrentPage
        {
            get { return this.mCurrentPage; }
            set { this.mCurrentPage = value; }
        }

        public int? PageSize
        {
            get { return this.mPageSize; }
            set { this.mPageSize = value; }
        }

        public string SortBy
        {
            get { return this.mSortBy; }
            set { this.mSortBy = value; }
        }
	}
}
