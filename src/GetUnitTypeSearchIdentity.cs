/*
 * Carries the search filters and the paging and sort settings for a unit-type search from
 * UnitTypeRepository.GetUnitTypeSearch to GetUnitTypeSearchSelectionFactory, which turns each
 * property into one stored-procedure parameter. The constructor copies its eleven arguments
 * straight into the matching auto-properties with no validation or defaulting, so nulls, empty
 * strings and any page numbers pass through unchanged. All properties stay publicly settable, so a
 * value can still be changed after construction and before the command is built.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for UnitType.
    /// </summary>
    internal class GetUnitTypeSearchIdentity
    {
        #region Constructors
        //-----------------------------------------------------------------------
        // Constructor
        //-----------------------------------------------------------------------
        public GetUnitTypeSearchIdentity(
            int? unitTypeID,
            string unitTypeName,
            string unitTypeDescription,
            int? flags,
            DateTime? createdOn,
            string createdBy,
            DateTime? lastUpdatedOn,
            string lastUpdatedBy,
            int? currentPage,
            int? pageSize,
            String sortBy)
        {
            // Nullable filter types let a caller leave any criterion unset; null is stored as-is.
            UnitTypeID = unitTypeID;
            UnitTypeName = unitTypeName;
            UnitTypeDescription = unitTypeDescription;
            Flags = flags;
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            LastUpdatedOn = lastUpdatedOn;
            LastUpdatedBy = lastUpdatedBy;

            // Paging values are not range-checked here: zero, negative or null page numbers and
            // sizes are stored unchanged.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is kept as a free-form string; nothing here limits it to known column names.
            SortBy = sortBy;


        }
        #endregion

        #region Properties
        //-----------------------------------------------------------------------
        // Properties
        //-----------------------------------------------------------------------
        public int? UnitTypeID
        {
            get;
            set;
        }
        public string UnitTypeName
        {
            get;
            set;
        }
        public string UnitTypeDescription
        {
            get;
            set;
        }
        public int? Flags
        {
            get;
            set;
        }
        public DateTime? CreatedOn
        {
            get;
            set;
        }
        public string CreatedBy
        {
            get;
            set;
        }
        public DateTime? LastUpdatedOn
        {
            get;
            set;
        }
        public string LastUpdatedBy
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

        #endregion
    }
}
