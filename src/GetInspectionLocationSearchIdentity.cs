using System;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class holds the selection criteria for a GetSelectCommand SPROC.
    /// </summary>
    internal class GetInspectionLocationSearchIdentity
    {
        #region Constructor
        /// <summary>
        /// The constructor for the GetInspectionLocationSearchIdentity class.
        /// </summary>
        /// <param name="inspectionLocationID">GetInspectionLocationSearchIdentity inspectionLocationID</param>
        /// <param name="inspectionLocationName">GetInspectionLocationSearchIdentity inspectionLocationName</param>
        /// <param name="description">GetInspectionLocationSearchIdentity description</param>
        /// <param name="active">GetInspectionLocationSearchIdentity active</param>
        /// <param name="flags">GetInspectionLocationSearchIdentity flags</param>
        /// <param name="inspectionLocationTypeName">GetInspectionLocationSearchIdentity inspectionLocationTypeName</param>
        /// <param name="divisionID">GetInspectionLocationSearchIdentity divisionID</param>
        /// <param name="currentPage">GetInspectionLocationSearchIdentity currentPage</param>
        /// <param name="pageSize">GetInspectionLocationSearchIdentity pageSize</param>
        /// <param name="sortBy">GetInspectionLocationSearchIdentity sortBy</param>
        public GetInspectionLocationSearchIdentity(int? inspectionLocationID, string inspectionLocationName, string description, bool? active, int? flags, string inspectionLocationTypeName, short? divisionID, int? currentPage, int? pageSize, string sortBy)
        {
			// Country and City are not constructor arguments; the caller sets them afterwards with
			// an object initializer, and they stay null otherwise.
			this.InspectionLocationID = inspectionLocationID; 
			this.InspectionLocationName = inspectionLocationName; 
			this.Description = description; 
			this.Active = active; 
			this.Flags = flags; 
			this.InspectionLocationTypeName = inspectionLocationTypeName; 
			this.DivisionID = divisionID; 
			// Paging and sorting values are passed on to the procedure unchecked, so a null, a
			// zero or a negative value is left to the procedure to handle.
			this.CurrentPage = currentPage; 
			this.PageSize = pageSize; 
			this.SortBy = sortBy; 
        }
        #endregion        

        #region InspectionLocationID Property
        /// <summary>
        /// Read/Write Property for InspectionLocationID
        /// </summary>
        public int? InspectionLocationID
        {
            get; set;
        }
        #endregion

        #region InspectionLocationName Property
        /// <summary>
        /// Read/Write Property for InspectionLocationName
        /// </summary>
        public string InspectionLocationName
        {
            get; set;
        }
        #endregion

        #region Description Property
        /// <summary>
        /// Read/Write Property for Description
        /// </summary>
        public string Description
        {
            get; set;
        }
        #endregion

        #region Active Property
        /// <summary>
        /// Read/Write Property for Active
        /// </summary>
        public bool? Active
        {
            get; set;
        }
        #endregion

        #region Flags Property
        /// <summary>
        /// Read/Write Property for Flags
        /// </summary>
        public int? Flags
        {
            get; set;
        }
        #endregion

        #region InspectionLocationTypeName Property
        /// <summary>
        /// Read/Write Property for InspectionLocationTypeName
        /// </summary>
        public string InspectionLocationTypeName
        {
            get; set;
        }
        #endregion

        #region DivisionID Property
        /// <summary>
        /// Read/Write Property for DivisionID
        /// </summary>
        public short? DivisionID
        {
            get; set;
        }
        #endregion

        /// <summary>
        /// Read/Write Property for Country
        /// </summary>
        public string Country
        {
            // Set apart from the constructor, so code that builds this identity without setting it
            // sends NULL for country.
            get; set;
        }

        /// <summary>
        /// Read/Write Property for City
        /// </summary>
        public string City
        {
            get; set;
        }

        #region CurrentPage Property
        /// <summary>
        /// Read/Write Property for CurrentPage
        /// </summary>
        public int? CurrentPage
        {
            get; set;
        }
        #endregion

        #region PageSize Property
        /// <summary>
        /// Read/Write Property for PageSize
        /// </summary>
        public int? PageSize
        {
            get; set;
        }
        #endregion

        #region SortBy Property
        /// <summary>
        /// Read/Write Property for SortBy
        /// </summary>
        public string SortBy
        {
            get; set;
        }
        #endregion

    }
}
