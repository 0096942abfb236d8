/*
 * Holds the filter, paging and sort values for an instrument workflow search in settable
 * properties. Every value can be null: the integer and boolean criteria are nullable types and the
 * two strings are references.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetInstrumentWorkflowSearchIdentity
    {
        /// <summary>
        /// The parameter order, with locationID before flags, differs from the order of the
        /// assignments and properties, so positional callers must follow this parameter list.
        /// </summary>
        public GetInstrumentWorkflowSearchIdentity(
                int? locationID,
                int? flags,
                int? flagsOperator,
                int? instrumentWorkflowManagerID,
                int? instrumentID,
                int? fileParserID,
                string instrumentWorkflowDescription,
                bool? active,
                int? currentPage,
                int? pageSize,
                string sortBy) 
        {
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.LocationID = locationID;
            this.InstrumentWorkflowManagerID = instrumentWorkflowManagerID;
            this.InstrumentID = instrumentID;
            this.FileParserID = fileParserID;
            this.InstrumentWorkflowDescription = instrumentWorkflowDescription;
            this.Active = active;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        /// <summary>
        /// The public setters let values be changed after construction.
        /// </summary>
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public int? FlagsOperator { get; set; }
        public int? LocationID { get; set; }
        public int? InstrumentWorkflowManagerID { get; set; }
        public int? InstrumentID { get; set; }
        public int? FileParserID { get; set; }
        public string InstrumentWorkflowDescription { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
