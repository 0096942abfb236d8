/*
 * Carries the nine search criteria from SampleTypeRepository.GetSampleTypeSearch to the search
 * selection factory, which reads each property into a stored-procedure parameter of the same name
 * in lower camel case.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleTypeSearchIdentity
    {
        /// <summary>
        /// All arguments are nullable value types or strings, so any criterion, paging value or
        /// sort key may be null; the constructor copies them without checks or defaults.
        /// </summary>
        public GetSampleTypeSearchIdentity(Nullable<Int32> sampleTypeID, Nullable<Int32> locationID, String sampleTypeName, String sampleTypeDescription, Nullable<Boolean> active, Nullable<Int16> divisionID, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            SampleTypeID = sampleTypeID;
            LocationID = locationID;
            SampleTypeName = sampleTypeName;
            SampleTypeDescription = sampleTypeDescription;
            Active = active;
            DivisionID = divisionID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        public Nullable<Int32> SampleTypeID
        {
            get;
            set;
        }
        public Nullable<Int32> LocationID
        {
            get;
            set;
        }
        public String SampleTypeName
        {
            get;
            set;
        }
        public String SampleTypeDescription
        {
            get;
            set;
        }
        public Nullable<Boolean> Active
        {
            get;
            set;
        }
        /// <summary>
        /// DivisionID is an Int16, matching the DbType.Int16 parameter the selection factory sends.
        /// </summary>
        public Nullable<Int16> DivisionID
        {
            get;
            set;
        }
        public Nullable<Int32> CurrentPage
        {
            get;
            set;
        }
        public Nullable<Int32> PageSize
        {
            get;
            set;
        }
        public String SortBy
        {
            get;
            set;
        }
    }
}
