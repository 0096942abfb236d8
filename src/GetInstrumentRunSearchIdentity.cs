/*
 * Carries the search criteria and paging settings for an instrument-run search as one object that
 * can be passed to a selection factory. The constructor copies each argument unchanged into its
 * property with no validation, so null, zero or negative values, and date bounds given as unparsed
 * strings, reach whoever reads them as they are.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Parameter identity for the GetInstrumentRunSearch selection factory class.
    /// </summary>
    internal class GetInstrumentRunSearchIdentity
    {
        /// <summary>
        /// The first parameter is locationID, ahead of flags, while the body assigns flags first;
        /// because several neighbouring parameters share the int? type, passing them in the wrong
        /// order compiles and silently swaps the criteria.
        /// </summary>
        public GetInstrumentRunSearchIdentity(int? locationID, int? flags, int? flagsOperator, int? currentProcessStepID, int? statusID, int? instrumentID, string runNumber, string jobNumbers, string xmlFile, bool? locked, int? currentPage, int? pageSize, string sortBy, string dateReceivedStart, string dateReceivedEnd)
        {
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.LocationID = locationID;
            this.CurrentProcessStepID = currentProcessStepID;
            this.StatusID = statusID;
            this.InstrumentID = instrumentID;
            this.RunNumber = runNumber;
            this.JobNumbers = jobNumbers;
            this.XMLFile = xmlFile;
            this.Locked = locked;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
            this.DateReceivedStart = dateReceivedStart;
            this.DateReceivedEnd = dateReceivedEnd;
        }

        /// <summary>
        /// Every property has a public setter, so criteria can still be changed after construction
        /// and before the identity is used.
        /// </summary>
        public int? Flags
        {
            get;
            set;
        }

        public int? FlagsOperator
        {
            get;
            set;
        }

        public bool? Locked
        {
            get;
            set;
        }

        public int? LocationID
        {
            get;
            set;
        }

        public int? CurrentProcessStepID
        {
            get;
            set;
        }

        public int? StatusID
        {
            get;
            set;
        }

        public int? InstrumentID
        {
            get;
            set;
        }

        public string RunNumber
        {
            get;
            set;
        }

        public string JobNumbers
        {
            get;
            set;
        }

        public string XMLFile
        {
            get;
            set;
        }

        public int? CurrentPage
        {
            get;
            set;
        }

        public int? PageSize
        {
            get;
            set;
        }

        public string SortBy
        {
            get;
            set;
        }

        public string DateReceivedStart
        {
            get;
            set;
        }

        public string DateReceivedEnd
        {
            get;
            set;
        }
    }
}
