/*
 * Holds the search criteria and paging settings that GetEquationSearchSelectionFactory sends as
 * stored procedure parameters.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetEquationSearchIdentity
    {
        // CONSTRUCTORS ////////////////////////////////////////////////////////
        public GetEquationSearchIdentity(bool? active, int? locationID, string equationPrefix, string equationDescription, string equation, int? elementID, int? equationTypeID, int? currentPage, int? pageSize, string sortBy
            )
        {
            // Each argument is copied unchanged to its property; nulls stay null rather than being
            // replaced by defaults.
            Active = active;
            LocationID = locationID;
            EquationPrefix = equationPrefix;
            EquationDescription = equationDescription;
            Equation = equation;
            ElementID = elementID;
            EquationTypeID = equationTypeID;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;

        }

        // PUBLIC PROPERTIES ///////////////////////////////////////////////////

        public bool? Active { get; set; }
        public int? LocationID { get; set; }
        public string EquationPrefix { get; set; }
        public string EquationDescription { get; set; }
        /// <summary>
        /// Equation here is a search string, separate from the Equation entity type that shares its
        /// name.
        /// </summary>
        public string Equation { get; set; }
        public int? ElementID { get; set; }
        public int? EquationTypeID { get; set; }
        /// <summary>
        /// CurrentPage, PageSize and SortBy are passed on to the procedure as given; this class
        /// makes no range or value check.
        /// </summary>
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }



}
