/*
 * Holds the criteria for one work type search: WorkTypeRepository.GetWorkTypeSearch fills it from
 * its arguments, and GetWorkTypeSearchSelectionFactory copies each property into a parameter of
 * the stored procedure.
 */
using System;



namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetWorkTypeSearchIdentity
    {
        #region Constructors

        /// <summary>
        /// No argument is checked or defaulted here, so null criteria and the paging and sort
        /// values reach the command exactly as the caller gave them.
        /// </summary>
        public GetWorkTypeSearchIdentity(int? workTypeID, string workTypeName, string workTypeDescription, int? flags, short? divisionID, int? currentPage, int? pageSize, string sortBy)
        {
           WorkTypeID = workTypeID;
           WorkTypeName = workTypeName;
           WorkTypeDescription = workTypeDescription;
           Flags = flags;
           DivisionID = divisionID;
           CurrentPage = currentPage;
           PageSize = pageSize;
           SortBy = sortBy;
        }

        #endregion

        #region Public Properties

        public int? WorkTypeID { get; set; }
            
        public string WorkTypeName { get; set; }
            
        public string WorkTypeDescription { get; set; }
            
        public int? Flags { get; set; }
            
        public short? DivisionID { get; set; }
            
        public int? CurrentPage { get; set; }
            
        public int? PageSize { get; set; }
            
        public string SortBy { get; set; }

        #endregion
    }
}
