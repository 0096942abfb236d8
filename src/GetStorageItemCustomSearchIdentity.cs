/*
 * Carries the bar code, job ID and scheme ID read by the two storage-item selection factories,
 * each of which sends only two of the three values.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetStorageItemCustomSearchIdentity
	{		
        public GetStorageItemCustomSearchIdentity(string barCode,
            Nullable<Int64> jobID,
            Nullable<Int32> schemeID)
		{	
			this.BarCode = barCode;
			this.JobID = jobID;
            this.SchemeID = schemeID;
		}

		public string BarCode { get; set; }
        public Nullable<Int64> JobID { get; set; }
        public Nullable<Int32> SchemeID { get; set; }
	}
}
