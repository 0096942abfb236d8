/*
 * Carries the weighing-alert search criteria, along with the paging and sort settings, from the
 * caller to GetWeighingAlertSearchSelectionFactory, which binds each property as a
 * stored-procedure parameter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetWeighingAlertSearchIdentity
    {
        /// <summary>
        /// Copies every argument into its matching property unchanged. Nothing is validated or
        /// defaulted, so a null criterion, page size or sort value stays null when it is bound.
        /// </summary>
        public GetWeighingAlertSearchIdentity(long? jobID, int? locationID, long? weighingDataID, long? sampleID, int? flags, int? flagsOperator, string elementSymbol, string type, int? currentPage, int? pageSize, string sortBy)
        {
            this.JobID = jobID;
            this.LocationID = locationID;
            this.WeighingDataID = weighingDataID;
            this.SampleID = sampleID;
            this.Flags = flags;
            this.FlagsOperator = flagsOperator;
            this.ElementSymbol = elementSymbol;
            this.Type = type;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
        }
		
        public System.Nullable<Int64> JobID { get; set; }
        public System.Nullable<Int64> WeighingDataID { get; set; }
        public System.Nullable<Int64> SampleID { get; set; }
        public System.Nullable<Int32> LocationID { get; set; }
        public System.Nullable<Int32> Flags { get; set; }
        /// <summary>
        /// FlagsOperator is passed through as an integer next to Flags, and how it is applied is
        /// left to the search procedure.
        /// </summary>
        public System.Nullable<Int32> FlagsOperator { get; set; }
        public System.String ElementSymbol { get; set; }
        public System.String Type { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
