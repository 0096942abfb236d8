/*
 * Carries the search criteria, paging values and sort setting for a NameValueSetDetail search as
 * one object. This lets them be passed as the single selection argument when the search command is
 * built.
 */
using System;



namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetNameValueSetDetailSearchIdentity
    {
        /// <summary>
        /// Copies all twelve arguments onto properties without any checks. Nullable numbers without
        /// a value and null strings stay null and are passed on unchanged to the search command.
        /// </summary>
        public GetNameValueSetDetailSearchIdentity(Int32? nameValueSetID, string nameValueSetDetailName, string value1,
                                                   string value2, string value3, string value4, Int32? sequance, string belongsTo, 
                                                   Int32? recordID, int? currentPage, int? pageSize, string sortBy)
	    {
		    this.NameValueSetID = nameValueSetID;
            this.NameValueSetDetailName = nameValueSetDetailName;
            this.Value1 = value1;
            this.Value2 = value2;
            this.Value3 = value3;
            this.Value4 = value4;
            this.Sequance = sequance;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.SortBy = sortBy;
	    }

        /// <summary>
        /// All properties remain settable after construction, so the criteria can still be changed
        /// before the command is built.
        /// </summary>
        public Int32? NameValueSetID { get; set; }

        public Int32? Sequance { get; set; }

        public string NameValueSetDetailName { get; set; }


        public string Value1 { get; set; }

        public string Value2 { get; set; }

        public string Value3 { get; set; }

        public string Value4 { get; set; }

        public string BelongsTo { get; set; }

        public Int32? RecordID { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public string SortBy { get; set; }
    }
}
