/*
 * Carries the search criteria from DivisionRepository.GetDivisionSearch to
 * GetDivisionSearchSelectionFactory. That factory copies each property into the stored-procedure
 * parameter with the same name in camel case.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class representing a composite identity
    /// </summary>
    internal class GetDivisionSearchIdentity
    {
        /// <summary>
        /// Each argument is stored as given, nulls included; no filter, page or sort value is
        /// checked or defaulted here.
        /// </summary>
        public GetDivisionSearchIdentity(
            Int16? divisionID,
            string divisionName,
            string divisionDescription,
            int? flags,
            int? currentPage,
            int? pageSize,
            string sortBy)
        {
            DivisionID = divisionID;
            DivisionName = divisionName;
            DivisionDescription = divisionDescription;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Gets or sets the division ID.
        /// </summary>
        /// <value>
        /// The division ID.
        /// </value>
        public Int16? DivisionID { get; set; }

        public string DivisionName { get; set; }

        public string DivisionDescription { get; set; }

        /// <summary>
        /// Flags is a nullable int to match the Int32 parameter it feeds. A null here is still
        /// passed on as that parameter's value.
        /// </summary>
        public int? Flags { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }


    }
}
