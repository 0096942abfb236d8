namespace BraveNor.LIMS.DAL.DataAccess
{
    /// --------------------------------------------------------------------------------
    /// <summary>
    /// The ananymous identity class for stored procedure GetSamplePrepTypeSearch.
    /// It is made up of the stored procedure's parameters.
    /// </summary>
    /// --------------------------------------------------------------------------------
    internal class GetSamplePrepTypeSearchIdentity
    {

        /// <summary>
        /// Retrieves or Sets the value of the Active property.
        /// </summary>
        public bool? Active
        {
            // Null means no value was given for Active; the search factory still sends it, as
            // NULL.
            get
            {
                return this.activeField;
            }
            set
            {
                this.activeField = value;
            }
        }

        /// <summary>
        /// Retrieves or Sets the value of the Flags property.
        /// </summary>
        public int? Flags
        {
            get
            {
                return flagsField;
            }
            set
            {
                flagsField = value;
            }
        }

        /// <summary>
        /// Retrieves or Sets the value of the FlagsOperator property.
        /// </summary>
        public int? FlagsOperator
        {
            // Stored here but never added to the search command, so the value has no effect on the
            // query.
            get
            {
                return flagsOperatorField;
            }
            set
            {
                flagsOperatorField = value;
            }
        }

        /// <summary>
        /// Retrieves or Sets the value of the SamplePrepTypeOperator property.
        /// </summary>
        public int? SamplePrepTypeOperator
        {
            // Never set by the constructor and never sent to the procedure, so it stays null.
            get
            {
                return samplePrepTypeOperatorField;
            }
            set
            {
                samplePrepTypeOperatorField = value;
            }
        }

        /// <summary>
        /// Retrieves or Sets the value of the SamplePrepName property.
        /// </summary>
        public string SamplePrepName
        {
            // Defaults to an empty string, but the constructor always overwrites it, so a null
            // argument reaches the procedure as NULL.
            get
            {
                return samplePrepNameField;
            }
            set
            {
                samplePrepNameField = value;
            }
        }

        /// <summary> Retrieves or Sets the value of  LocationID field </summary>
        public int? LocationID
        {
            get
            {
                return locationIDField;
            }
            set
            {
                locationIDField = value;
            }
        }

        /// <summary> Retrieves or Sets the value of  CurrentPage field </summary>
        public int? CurrentPage
        {
            // Passed through unchanged; its base and its range are set by the stored procedure,
            // not here.
            get
            {
                return currentPageField;
            }
            set
            {
                currentPageField = value;
            }
        }

        /// <summary> Retrieves or Sets the value of  PageSize field </summary>
        public int? PageSize
        {
            get
            {
                return pageSizeField;
            }
            set
            {
                pageSizeField = value;
            }
        }

        /// <summary> Retrieves or Sets the value of  SortBy field </summary>
        public string SortBy
        {
            get
            {
                return sortByField;
            }
            set
            {
                sortByField = value;
            }
        }

        /// <summary>
        /// Argument order, with locationID first and active last, has to match the call in
        /// SamplePrepTypeRepository.GetSamplePrepTypeSearch, because several arguments share a type
        /// and a swap would still compile.
        /// </summary>
        public GetSamplePrepTypeSearchIdentity(int? locationID, int? flags, int? flagsOperator, string samplePrepName, int? currentPage, int? pageSize, string sortBy, bool? active)
        {
            this.Active = active;
            this.LocationID = locationID;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.SamplePrepName = samplePrepName;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
        /// <summary>
        /// The value for Active.
        /// </summary>
        private bool? activeField;

        /// <summary>
        /// The value for Flags.
        /// </summary>
        private int? flagsField = null;

        /// <summary>
        /// The value for FlagsOperator.
        /// </summary>
        private int? flagsOperatorField = null;

        /// <summary>
        /// The value for SamplePrepTypeOperator.
        /// </summary>
        private int? samplePrepTypeOperatorField = null;

        /// <summary>
        ///  The value for SamplePrepName
        /// </summary>
        private string samplePrepNameField = string.Empty;

        /// <summary>
        ///  The value for LocationID
        /// </summary>
        private int? locationIDField = null;

        /// <summary>
        ///  The value for CurrentPage
        /// </summary>
        private int? currentPageField = null;

        /// <summary>
        ///  The value for PageSize
        /// </summary>
        private int? pageSizeField = null;

        /// <summary>
        ///  The value for SortBy
        /// </summary>
        private string sortByField = string.Empty;
    }
}
