/*
 * Carries the optional filters plus the paging and sort settings for a chart search to
 * GetChartSearchSelectionFactory, which sends each property as a stored-procedure parameter.
 * Nullable types let any filter be left out by passing null. The constructor copies its fourteen
 * arguments one to one into properties that stay settable afterwards.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetChartSearchIdentity
    {
        /// <summary>
        /// The argument order must match the parameter list. Swapping two arguments of the same
        /// type, such as sequence and locationID, compiles but sends the wrong filter.
        /// </summary>
        public GetChartSearchIdentity(long? chartID, long? chartDataID, long? chartSetID, string name, int? chartTypeID, int? sequence, short? divisionID, int? locationID, bool? active, int? flags, int? dataSourceID, int? currentPage, int? pageSize, string sortBy)
        {
            ChartID = chartID;
            ChartDataID = chartDataID;
            ChartSetID = chartSetID;
            Name = name;
            ChartTypeID = chartTypeID;
            Sequence = sequence;
            DivisionID = divisionID;
            LocationID = locationID;
            Active = active;
            Flags = flags;
            DataSourceID = dataSourceID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public long? ChartID 
        {
            get;
            set;
        }
        public long? ChartDataID 
        {
            get;
            set;
        }
        public long? ChartSetID 
        {
            get;
            set;
        }
        public string Name 
        {
            get;
            set;
        }
        public int? ChartTypeID 
        {
            get;
            set;
        }
        public int? Sequence 
        {
            get;
            set;
        }
        public short? DivisionID 
        {
            get;
            set;
        }
        public int? LocationID 
        {
            get;
            set;
        }
        public bool? Active 
        {
            get;
            set;
        }
        public int? Flags 
        {
            get;
            set;
        }
        public int? DataSourceID 
        {
            get;
            set;
        }
        /// <summary>
        /// CurrentPage and PageSize are not checked; zero or negative values reach the procedure as
        /// given.
        /// </summary>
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
    }
}
