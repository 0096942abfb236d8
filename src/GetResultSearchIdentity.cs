/*
 * Carries the search criteria, paging and sort settings for a result search as nullable values.
 * GetResultSearchSelectionFactory copies them one for one into stored-procedure parameters.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetResultSearchIdentity
    {
        /// <summary>
        /// Positional callers must follow this parameter order, which differs from the property
        /// order. jobID comes before sampleID, and resultFlags and resultFlagsOperator are stored
        /// in Flags and FlagsOperator. Each argument is stored unchanged, so a null stays null and
        /// is passed on as a null parameter value.
        /// </summary>
        public GetResultSearchIdentity(long? resultID, long? jobID, long? sampleID, int? locationID, int? resultFlags,
                                       int? resultFlagsOperator, int? elementID, int? equationID, int? reportedUnitID,
                                       string digestCode, string analysisCode, string elementName, string elementSymbol, long? testID,
                                       int? currentPage, int? pageSize, string sortBy)
        {
            this.ResultID = resultID;
            this.SampleID = sampleID;
            this.JobID = jobID;
            this.LocationID = locationID;
            this.Flags = resultFlags;
            this.FlagsOperator = resultFlagsOperator;
            this.ElementID = elementID;
            this.EquationID = equationID;
            this.ReportedUnitID = reportedUnitID;
            this.DigestCode = digestCode;
            this.AnalysisCode = analysisCode;
            this.ElementName = elementName;
            this.ElementSymbol = elementSymbol;
            this.TestID = testID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }

        /// <summary>
        /// Every property has a public setter, so criteria can also be changed after construction
        /// and before the command is built.
        /// </summary>
        public long? ResultID { get; set; }
        public long? SampleID { get; set; }
        public long? JobID { get; set; }
        public int? Flags { get; set; }
        public int? FlagsOperator { get; set; }
        public int? LocationID { get; set; }
        public int? ElementID { get; set; }
        public int? EquationID { get; set; }
        public int? ReportedUnitID { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        public string ElementName { get; set; }
        public string ElementSymbol { get; set; }
        public long? TestID { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
