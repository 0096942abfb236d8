/*
 * Carries the GetPortSearch filter, paging and sort values from PortRepository.GetPortSearch to
 * GetPortSearchSelectionFactory, which binds each property to the stored-procedure parameter of
 * matching name. The nullable types let a caller leave any value unset. The constructor stores
 * every argument unchanged.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetPortSearchIdentity
    {
        /// <summary>
        /// PortRepository.GetPortSearch passes these arguments by position. Swapping two arguments
        /// of the same type, such as latitude and longitude, would compile but bind values to the
        /// wrong parameters.
        /// </summary>
        public GetPortSearchIdentity(int? portID, string portType, string portName, string description, string latitude, string longitude, int? parentID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            PortID = portID;
            PortType = portType;
            PortName = portName;
            Description = description;
            Latitude = latitude;
            Longitude = longitude;
            ParentID = parentID;
            Active = active;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        #region Properties

        public int? PortID { get; set; }
        public string PortType { get; set; }
        public string PortName { get; set; }
        public string Description { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public int? ParentID { get; set; }
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
        #endregion
    }
}
