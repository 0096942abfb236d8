namespace BraveNor.LIMS.DAL.DataAccess
{
    #region Auto-generated Business Identity

    /// <summary>
    /// Identity used to retrieve ProcessStep.
    /// </summary>
    internal class GetProcessStepSearchIdentity
    {
        /// <summary>
        /// Initializes a new instance of the GetProcessStepSearchIdentity class.
        /// </summary>
        /// <param name="active">The active parameter of type bool?.</param>
        /// <param name="locationID">The locationID parameter of type int?.</param>
        /// <param name="processStepID">The processStepID parameter of type int?.</param>
        /// <param name="processStepTypeID">The processStepTypeID parameter of type int?.</param>
        /// <param name="preProcessStepID">The preProcessStepID parameter of type int?.</param>
        /// <param name="processName">The processName parameter of type string.</param>
        /// <param name="currentPage">The currentPage parameter of type int?.</param>
        /// <param name="pageSize">The pageSize parameter of type int?.</param>
        /// <param name="sortBy">The sortBy parameter of type string.</param>
        public GetProcessStepSearchIdentity(bool? active, int? locationID, int? processStepID, int? processStepTypeID, int? preProcessStepID, string processName, int? currentPage, int? pageSize, string sortBy)
        {
            // All filters are nullable and stored without checking; null is sent to the procedure
            // as it is.
            Active = active;
            LocationID = locationID;
            ProcessStepID = processStepID;
            ProcessStepTypeID = processStepTypeID;
            // This is sent as the parameter "preprocessStepID", which is spelled with a lowercase
            // "p".
            PreProcessStepID = preProcessStepID;
            ProcessName = processName;
            // Paging values are not checked here; zero or negative values reach the procedure.
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        /// <summary>
        /// Gets the Active property.
        /// </summary>
        public bool? Active { get; set; }

        /// <summary>
        /// Gets the LocationID property.
        /// </summary>
        public int? LocationID { get; set; }

        /// <summary>
        /// Gets the ProcessStepID property.
        /// </summary>
        public int? ProcessStepID { get; set; }

        /// <summary>
        /// Gets the ProcessStepTypeID property.
        /// </summary>
        public int? ProcessStepTypeID { get; set; }

        /// <summary>
        /// Gets the PreProcessStepID property.
        /// </summary>
        public int? PreProcessStepID { get; set; }

        /// <summary>
        /// Gets the ProcessName property.
        /// </summary>
        public string ProcessName { get; set; }

        /// <summary>
        /// Gets the CurrentPage property.
        /// </summary>
        public int? CurrentPage { get; set; }

        /// <summary>
        /// Gets the PageSize property.
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets the SortBy property.
        /// </summary>
        public string SortBy { get; set; }
    }

    #endregion
}
