/*
 * Carries the criteria for one ControlLimitSet search: twelve optional filters plus paging and
 * sort settings. All of them are taken in the constructor and exposed as settable properties.
 * GetControlLimitSetSearchSelectionFactory passes each property straight into a stored procedure
 * parameter of matching name and type, so nulls are not filtered out on the way.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetControlLimitSetSearchIdentity
    {
        /// <summary>
        /// Parameters are positional, and several share a type; for example, controlLimitSetID,
        /// chartID and chartDataID are all long?. Swapping two such arguments therefore compiles
        /// but filters on the wrong column.
        /// </summary>
        public GetControlLimitSetSearchIdentity(
             System.Nullable<System.Int64> controlLimitSetID 
            ,System.Nullable<System.Int64> chartID 
            ,System.Nullable<System.Int64> chartDataID 
            ,System.Nullable<System.Int32> chartTypeID 
            ,System.String description 
            ,System.Nullable<System.Int64> statisticalAnalysisID 
            ,System.Nullable<System.Int32> sequence 
            ,System.Nullable<System.Int32> groupID 
            ,System.Nullable<System.Int16> divisionID 
            ,System.Nullable<System.Int32> locationID 
            ,System.Nullable<System.Boolean> active 
            ,System.Nullable<System.Int32> flags 
            ,System.Nullable<System.Int32> currentPage 
            ,System.Nullable<System.Int32> pageSize 
            ,System.String sortBy )
        {
            ControlLimitSetID = controlLimitSetID ;
            ChartID = chartID ;
            ChartDataID = chartDataID ;
            ChartTypeID = chartTypeID ;
            Description = description ;
            StatisticalAnalysisID = statisticalAnalysisID ;
            Sequence = sequence ;
            GroupID = groupID ;
            DivisionID = divisionID ;
            LocationID = locationID ;
            Active = active ;
            Flags = flags ;
            // Zero, negative or null CurrentPage and PageSize values are stored as given and
            // travel on unchanged to the command.
            CurrentPage = currentPage ;
            PageSize = pageSize ;
            // SortBy is stored unchanged, with no check of its content.
            SortBy = sortBy ;
        }

        public System.Nullable<System.Int64> ControlLimitSetID
        {
            get;
            set;
        }

        public System.Nullable<System.Int64> ChartID
        {
            get;
            set;
        }

        public System.Nullable<System.Int64> ChartDataID
        {
            get;
            set;
        }

        public System.Nullable<System.Int32> ChartTypeID
        {
            get;
            set;
        }

        public System.String Description
        {
            get;
            set;
        }

        public System.Nullable<System.Int64> StatisticalAnalysisID
        {
            get;
            set;
        }

        public System.Nullable<System.Int32> Sequence
        {
            get;
            set;
        }

        public System.Nullable<System.Int32> GroupID
        {
            get;
            set;
        }

        /// <summary>
        /// DivisionID is the only 16-bit filter, and it matches the Int16 parameter built from it.
        /// </summary>
        public System.Nullable<System.Int16> DivisionID
        {
            get;
            set;
        }

        public System.Nullable<System.Int32> LocationID
        {
            get;
            set;
        }

        public System.Nullable<System.Boolean> Active
        {
            get;
            set;
        }

        public System.Nullable<System.Int32> Flags
        {
            get;
            set;
        }

        public System.Nullable<System.Int32> CurrentPage
        {
            get;
            set;
        }

        public System.Nullable<System.Int32> PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// Description and SortBy are plain strings, the only properties that are not
        /// Nullable&lt;T&gt;; null is their no-value state.
        /// </summary>
        public System.String SortBy
        {
            get;
            set;
        }
    }
}
