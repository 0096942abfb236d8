/*
 * Holds the filter, paging and sort values for a unit search in one object.
 * UnitRepository.GetUnitSearch builds it and passes it to Find as the selection key for
 * GetUnitSearchSelectionFactory.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identifies an instance of the GetUnitSearch.
    /// </summary>
    internal class GetUnitSearchIdentity
    {

        #region Public Methods

		#region Constructors

        /// <summary>
		/// Constructor for GetUnitSearchIdentity
		/// </summary>
		public GetUnitSearchIdentity(
            System.Nullable<bool> active,
            System.Nullable<int> locationID,
            System.String unitAbbreviation,
            System.String unitName,
            System.Nullable<int> unitTypeID,
            System.Nullable<int> currentPage,
            System.Nullable<int> pageSize,
            System.String sortBy)
		{

			// Values are stored exactly as given, with no defaults or range checks, so null
			// filters and any paging values reach the selection factory unchanged.
			Active = active;
            LocationID = locationID;
			// The parameters arrive as unitAbbreviation then unitName but are assigned by name
			// here. Callers pass them by position in that order, so reordering either list would
			// silently swap the two strings.
			UnitName = unitName;
			UnitAbbreviation = unitAbbreviation;
			UnitTypeID = unitTypeID;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
        }

		#endregion
		#endregion

        #region Properties
        // All the Member objects for each input parameter
        
        public System.Nullable<bool> Active { get; set; }
        public System.Nullable<int> LocationID { get; set; }
        public System.String UnitName { get; set; }
        public System.String UnitAbbreviation { get; set; }
        public System.Nullable<int> UnitTypeID { get; set; }
        public System.Nullable<int> CurrentPage { get; set; }
        public System.Nullable<int> PageSize { get; set; }
        public System.String SortBy { get; set; }
        #endregion

    }
}
