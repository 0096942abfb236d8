/*
 * Holds the criteria, paging and sort settings for the step search as one object. The search
 * selection factory copies each property into a stored-procedure parameter.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess {
    using System;
    internal class GetInstrumentWorkflowManagerStepSearchIdentity {
        /// <summary>
        /// Properties are assigned by name, so the assignment order differing from the argument
        /// order has no effect; every argument may be null and is stored as given.
        /// </summary>
        public GetInstrumentWorkflowManagerStepSearchIdentity(int? locationID, int? flags, int? flagsOperator, int? instrumentWorkflowManagerID, int? processStepID, int? sequenceNo, string processStepMode, string instrumentWorkflowManagerStepName, string instrumentWorkflowManagerStepDescription, int? currentPage, int? pageSize, string sortBy) {
            Flags = flags;
            FlagsOperator = flagsOperator;
            LocationID = locationID;
            InstrumentWorkflowManagerID = instrumentWorkflowManagerID;
            ProcessStepID = processStepID;
            SequenceNo = sequenceNo;
            ProcessStepMode = processStepMode;
            InstrumentWorkflowManagerStepName = instrumentWorkflowManagerStepName;
            InstrumentWorkflowManagerStepDescription = instrumentWorkflowManagerStepDescription;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        #region " Class Variables "
        public int? Flags {get; set;}
        /// <summary>
        /// FlagsOperator travels beside Flags as a separate parameter; only the stored procedure
        /// gives its values meaning.
        /// </summary>
        public int? FlagsOperator {get; set;}
        public int? LocationID {get; set;}
        public int? InstrumentWorkflowManagerID {get; set;}
        public int? ProcessStepID {get; set;}
        public int? SequenceNo {get; set;}
        public string ProcessStepMode {get; set;}
        public string InstrumentWorkflowManagerStepName {get; set;}
        public string InstrumentWorkflowManagerStepDescription {get; set;}
        /// <summary>
        /// CurrentPage, PageSize and SortBy are passed through unchecked; this class applies no
        /// defaults and no range checks.
        /// </summary>
        public int? CurrentPage {get; set;}
        public int? PageSize {get; set;}
        public string SortBy {get; set;}
        #endregion
    }
}
