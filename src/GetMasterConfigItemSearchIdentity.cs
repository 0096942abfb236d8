/*
 * Bundles the search criteria and paging values for GetMasterConfigItemSearch into one object,
 * because the selection factory takes a single identity value. The constructor copies each
 * argument to the property of the same name without checks. Nulls, empty strings and any page
 * numbers therefore pass unchanged to the selection factory.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetMasterConfigItemSearchIdentity
    {
        /// <summary>
        /// Arguments are positional and several share a type, such as the four String criteria.
        /// Swapping two of them compiles, but it sends each value to the wrong procedure parameter.
        /// </summary>
        public GetMasterConfigItemSearchIdentity(Nullable<Int64> masterConfigItemID, String name, String description, Nullable<Int32> masterConfigTypeID, String masterConfigDataCategory, String masterConfigData, String masterConfigDataType, Nullable<Boolean> active, Nullable<Int32> locationID, Nullable<Int16> divisionID, Nullable<Int32> currentPage, Nullable<Int32> pageSize, String sortBy)
        {
            MasterConfigItemID = masterConfigItemID;
            Name = name;
            Description = description;
            MasterConfigTypeID = masterConfigTypeID;
            MasterConfigDataCategory = masterConfigDataCategory;
            MasterConfigData = masterConfigData;
            MasterConfigDataType = masterConfigDataType;
            Active = active;
            LocationID = locationID;
            DivisionID = divisionID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;

        }

        public Nullable<Int64> MasterConfigItemID { get; set; }

        public String Name { get; set; }

        public String Description { get; set; }

        public Nullable<Int32> MasterConfigTypeID { get; set; }

        public String MasterConfigDataCategory { get; set; }

        public String MasterConfigData { get; set; }

        public String MasterConfigDataType { get; set; }

        public Nullable<Boolean> Active { get; set; }

        public Nullable<Int32> LocationID { get; set; }

        public Nullable<Int16> DivisionID { get; set; }

        /// <summary>
        /// Paging and sort values are not validated here, so a zero or negative page size is sent
        /// to the procedure as is.
        /// </summary>
        public Nullable<Int32> CurrentPage { get; set; }

        public Nullable<Int32> PageSize { get; set; }

        public String SortBy { get; set; }

        }
}
