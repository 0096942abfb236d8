namespace BraveNor.LIMS.DAL.DataAccess
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// A business entity representation of a domain to implement selection methods.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    internal class GetLoadPortSearchIdentity
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the GetLoadPortSearchIdentity class.
        /// </summary>
        /// <param name="active">The active.</param>
        /// <param name="locationID">The locationID.</param>
        /// <param name="loadPortName">The loadPortName.</param>
        /// <param name="loadPortDescription">The loadPortDescription.</param>
        /// <param name="currentPage">The currentPage.</param>
        /// <param name="pageSize">The pageSize.</param>
        /// <param name="sortBy">The sortBy.</param>
        /// <param name="multiLocationIds">The multiLocationIds.</param>
        public GetLoadPortSearchIdentity(bool? active, int? locationID, string loadPortName, string loadPortDescription, int? currentPage, int? pageSize, string sortBy,string multiLocationIds)
        {
            // The values are stored as given, with no checks; nulls go through to the search
            // procedure as they are.
            this.Active = active;
            this.LocationID = locationID;
            this.LoadPortName = loadPortName;
            this.LoadPortDescription = loadPortDescription;
            // CurrentPage and PageSize are nullable, so paging can be left for the procedure to
            // decide when they are not given.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            // SortBy is passed as a string; which values it accepts is set by the procedure.
            this.SortBy = sortBy;
            this.MultiLocationIds = multiLocationIds;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Active (desc: null).
        /// </summary>
        public bool? Active
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LocationID (desc: null).
        /// </summary>
        public int? LocationID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LoadPortName (desc: null).
        /// </summary>
        public string LoadPortName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LoadPortDescription (desc: null).
        /// </summary>
        public string LoadPortDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets CurrentPage (desc: null).
        /// </summary>
        public int? CurrentPage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets PageSize (desc: null).
        /// </summary>
        public int? PageSize
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets SortBy (desc: null).
        /// </summary>
        public string SortBy
        {
            get;
            set;
        }

        /// <summary>
        /// Passed to the search procedure as one string parameter, multiLocationIds; its format is
        /// set by the procedure.
        /// </summary>
        public string MultiLocationIds
        {
            get;
            set;
        }

        #endregion
    }
}
