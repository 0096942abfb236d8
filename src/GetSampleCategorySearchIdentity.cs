/*
 * Bundles the nine search criteria into one object so they can travel as a single identity
 * argument to the search selection factory. Any criterion may be null: the numbers and the active
 * flag are nullable value types, and the three strings are references.
 */
using System;

#region Navigation
// Class GetSampleCategorySearchIdentity  - line 11
// Constructor GetSampleCategorySearchIdentity(System.Nullable`1<int>, string, string, System.Nullable`1<bool>, System.Nullable`1<int>, System.Nullable`1<int>, string, System.Nullable`1<int>, System.Nullable`1<int>) - line 13
// Properties - line 25
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSampleCategorySearchIdentity
    {
		/// <summary>
		/// Arguments are copied to the properties one for one with no checks, so values such as a
		/// zero or negative pageSize pass through untouched.
		/// </summary>
		public GetSampleCategorySearchIdentity(int? locationID, string sampleCategoryName, string sampleCategoryDescription, bool? active, int? currentPage, int? pageSize, string sortBy
            , int? sampleCategoryFlags, int? sampleCategoryFlagsOperator
            )
		{
			this.LocationID = locationID;
			this.SampleCategoryName = sampleCategoryName;
			this.SampleCategoryDescription = sampleCategoryDescription;
			this.Active = active;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
            this.SampleCategoryFlags = sampleCategoryFlags;
            this.SampleCategoryFlagsOperator = sampleCategoryFlagsOperator;
		}

		public int? LocationID { get; set; }
		public string SampleCategoryName { get; set; }
		public string SampleCategoryDescription { get; set; }
		public bool? Active { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
        public int? SampleCategoryFlags { get; set; }
        public int? SampleCategoryFlagsOperator { get; set; }
    }
}
