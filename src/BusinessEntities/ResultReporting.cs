/*
 * Plain property bag with no logic; many members share names with Result, but some types differ:
 * SampleCategoryID and SampleSequence are nullable here and plain ints there, and there is no
 * SampleBarcode here.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ResultReporting
    {
        /// <summary>
        /// The ID is a long, as in Result, so values above 2,147,483,647 fit.
        /// </summary>
        public long ResultReportingID { get; set; }
        public bool? AllowNegatives { get; set; }
        public string AnalysisCode { get; set; }
        public string AppliedEquation { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ClientSampleNo { get; set; }
        public string DetectionLimit { get; set; }
        public string DigestCode { get; set; }
        public int ElementID { get; set; }
        public string ElementName { get; set; }
        public string ElementSymbol { get; set; }
        public decimal? Entry { get; set; }
        public int? EquationID { get; set; }
        public int? Flags { get; set; }
        public string FormatedEntry { get; set; }
        public long JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public long? OldResultID { get; set; }
        public int? OriginalUnitID { get; set; }
        public bool? PrintWorkSheet { get; set; }
        /// <summary>
        /// Plain bool, so an unset instance reads Reportable as false.
        /// </summary>
        public bool Reportable { get; set; }
        public string ReportedName { get; set; }
        public int? ReportedUnitID { get; set; }
        public int? ReportOrder { get; set; }
        public string ResultIncrement { get; set; }
        /// <summary>
        /// Copying these nullable values into Result's plain int members needs a fallback such as
        /// ?? 0; using .Value throws InvalidOperationException on null.
        /// </summary>
        public int? SampleCategoryID { get; set; }
        public int? SampleSequence { get; set; }
        public long SampleID { get; set; }
        public int? SignificantFigure { get; set; }
        public int? StandardID { get; set; }
        public int? StatusID { get; set; }
        public string WeightColumn { get; set; }
        /// <summary>
        /// A second formatted string kept beside FormatedEntry; nothing here relates the two.
        /// </summary>
        public string FormatedEntry2 { get; set; }
        /// <summary>
        /// Nullable int, so a missing value is null rather than 0.
        /// </summary>
        public int? SampleFlags { get; set; }
    }
}
