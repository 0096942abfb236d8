using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class contains all the criteria used in select query on
    /// an <see cref="InstrumentRunDetail"/> business entity. Each property of the GetInstrumentRunDetailSearchIdentity
    /// will translate into a parameter of the database stored procedure GetInstrumentRunDetailSearch.
    /// </summary>
    /// <remarks>This class is could be modified to include different search criteria,
    /// and the class name could be changed as well - all the code related to the stored
    /// procedure would have to change (GetInstrumentRunDetailSearchSelectionFactory in DAL.DataAccess).</remarks>
    internal class GetInstrumentRunDetailSearchIdentity
    {
        #region Constructors
        /// <summary>
        /// This constructor allows the caller to populate a GetInstrumentRunDetailSearchIdentity with
        /// parameters that will match the query parameters used in the SELECT query.
        /// </summary>
        /// <param name="sequenceNo">Parameter used in the GetInstrumentRunDetailSearch select query.</param>
        /// <param name="statusID">Corresponds to the statusID parameter of the GetInstrumentRunDetailSearch stored procedure.</param>
        public GetInstrumentRunDetailSearchIdentity(int? instrumentRunID, int? flags,
            int? flagsOperator, int? processStepID, int? sequenceNo, 
            int? statusID, string fileName, string processStepMode,
            bool? active, int? currentPage, int? pageSize, string sortBy)
        {
            // The parameters are listed in a different order from the properties; callers pass
            // them positionally, so reordering the signature silently swaps the int? values.
            Flags = flags;
            FlagsOperator = flagsOperator;
            InstrumentRunID = instrumentRunID;
            ProcessStepID = processStepID;
            SequenceNo = sequenceNo;
            StatusID = statusID;
            FileName = fileName;
            ProcessStepMode = processStepMode;
            Active = active;
            // The paging values go to the procedure unchecked; zero, negative or null values are
            // left for the procedure to interpret.
            CurrentPage = currentPage;
            PageSize = pageSize;
            // SortBy is passed as a string; this class does not check it against a list of column
            // names.
            SortBy = sortBy;
        }
        #endregion

        #region Properties
        /// <summary />
        public int? Flags { get; set; }
        /// <summary />
        public int? FlagsOperator { get; set; }
        /// <summary />
        public bool? Active { get; set; }
        /// <summary />
        public int? InstrumentRunID { get; set; }
        /// <summary />
        public int? ProcessStepID { get; set; }
        /// <summary />
        public int? SequenceNo { get; set; }
        /// <summary />
        public int? StatusID { get; set; }
        /// <summary />
        public string FileName { get; set; }
        /// <summary />
        public string ProcessStepMode { get; set; }
        /// <summary />
        public int? CurrentPage { get; set; }
        /// <summary />
        public int? PageSize { get; set; }
        /// <summary />
        public string SortBy { get; set; }
        #endregion
    }
}
