/*
 * Holds the seven search criteria that GetSampleToSpecSearchSelectionFactory copies into stored
 * procedure parameters. Every value is nullable, and the constructor stores each argument as
 * given, with no checks or defaults.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSampleToSpecSearchIdentity
	{
		public GetSampleToSpecSearchIdentity(int? specID, long? sampleID, long? jobID, int? flags, int? currentPage, int? pageSize, string sortBy)
		{
			this.SpecID = specID;
			this.SampleID = sampleID;
			this.JobID = jobID;
			this.Flags = flags;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}
		
		public int? SpecID { get; set; }
		public long? SampleID { get; set; }
		public long? JobID { get; set; }
		public int? Flags { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
