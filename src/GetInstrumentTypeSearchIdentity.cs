/*
 * Holds the optional filter, paging and sort values for an instrument type search.
 * GetInstrumentTypeSearchSelectionFactory reads each property and passes it directly as a stored
 * procedure parameter.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identity class for the GetInstrumentTypeSearch select query
    /// </summary>
    internal class GetInstrumentTypeSearchIdentity
    {
        /// <summary>
        /// Constructs a GetInstrumentTypeSearchIdentity
        /// </summary>
        public GetInstrumentTypeSearchIdentity(Nullable<int> locationID, Nullable<int> instrumentTypeID, string instrumentTypeName, Nullable<int> currentPage, Nullable<int> pageSize, string sortBy)
        {
            LocationID = locationID ;
            InstrumentTypeID = instrumentTypeID ;
            InstrumentTypeName = instrumentTypeName;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        } 
        /// <summary>
        /// The integer criteria are Nullable&lt;int&gt; and the strings are reference types, so any
        /// of them may be null. The constructor stores every argument as given, without validation.
        /// </summary>
        public Nullable<int> LocationID
        {
            get;
            set;
        }
        public Nullable<int> InstrumentTypeID
        {
            get;
            set;
        }
        public string InstrumentTypeName
        {
            get;
            set;
        }
        public Nullable<int> CurrentPage
        {
            get;
            set;
        }
        public Nullable<int> PageSize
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
