namespace BraveNor.LIMS.DAL.DataAccess
{
    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE FILE
    // -- REGION Code Generation: User Added Usings with Begin/End Region Tags -- DO NOT MODIFY
    #region Code Generation: User Added Usings with Begin/End Region Tags

    // -- ENDREGION
    #endregion

    // THIS TEXT SHOULD REMAIN AT THE TOP OF THE REGION
    // -- REGION Code Generation: Code Change Log -- DO NOT MODIFY
    #region Code Generation: Code Change Log

    // -- ENDREGION
    #endregion

    internal class GetCostItemUnitSearchIdentity
    {
        /// <summary> 
        /// This holds all search terms used for data access object
        /// </summary>
        public GetCostItemUnitSearchIdentity(
            int? costItemUnitID,
            int? locationID,
            string unitAbbreviation,
            string unitName,
            bool? active,
            int? currentPage, 
            int? pageSize,
            string sortBy)
        {
            // Stores the arguments unchanged, with no validation. Null means the value is left to
            // the procedure.
            CostItemUnitID = costItemUnitID;
            LocationID = locationID;
            UnitAbbreviation = unitAbbreviation;
            UnitName = unitName;
            Active = active;
            // CurrentPage and PageSize are passed through as given, with no default or range check
            // here.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is forwarded to the procedure as a string parameter, not joined into SQL text
            // here.
            SortBy = sortBy;
        }
        
        /// <summary>
        /// Get or set the CostItemUnitID search term.
        /// </summary>
        public int? CostItemUnitID
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the LocationID search term.
        /// </summary>
        public int? LocationID
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the UnitAbbreviation search term.
        /// </summary>
        public string UnitAbbreviation
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the UnitName search term.
        /// </summary>
        public string UnitName
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the Active search term.
        /// </summary>
        public bool? Active
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the CurrentPage search term.
        /// </summary>
        public int? CurrentPage
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the PageSize search term.
        /// </summary>
        public int? PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// Get or set the SortBy search term.
        /// </summary>
        public string SortBy
        {
            get;
            set;
        }

        // -- REGION Code Generation: Custom Region -- DO NOT MODIFY
        #region Code Generation: Custom Region
        // -- ENDREGION
        #endregion
    }
}
