using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
     /// <summary>
     /// Class GetReportEmailGeneratorSearchIdentity.
     /// </summary>
     internal class GetReportEmailGeneratorSearchIdentity
     {
          /// <summary>
          /// Initializes a new instance of the <see cref="GetReportEmailGeneratorSearchIdentity" /> class.
          /// </summary>
		/// <param name="sorbySchedulerID">The scheduler identifier.</param>
		/// <param name="active">The active.</param>
		/// <param name="flags">The flags.</param>
          /// <param name="currentPage">The current page.</param>
          /// <param name="pageSize">Size of the page.</param>
          /// <param name="sortBy">The sort by.</param>
          public GetReportEmailGeneratorSearchIdentity(int? sorbySchedulerID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
          {
               // All filters are nullable and stored unchanged; no paging or sort validation is
               // done here.
               this.SorbySchedulerID = sorbySchedulerID;
               this.Active = active;
               this.Flags = flags;
               // CurrentPage and PageSize may both be null; how null paging is handled depends on
               // the procedure.
               this.CurrentPage = currentPage;
               this.PageSize = pageSize;
               // SortBy is passed straight through as a string parameter.
               this.SortBy = sortBy;
          }
		/// <summary>
		/// SorbySchedulerID
		/// </summary>
		/// <value>The scheduler identifier.</value>
		public int? SorbySchedulerID
		{
		  get;
		  set;
		}
		/// <summary>
		/// Active
		/// </summary>
		/// <value>The active.</value>
		public bool? Active
		{
		  get;
		  set;
		}
		/// <summary>
		/// Flags
		/// </summary>
		/// <value>The flags.</value>
		public int? Flags
		{
		  get;
		  set;
		}
        
          /// <summary>
          /// CurrentPage
          /// </summary>
          /// <value>The current page.</value>
          public int? CurrentPage
          {
               get;
               set;
          }

          /// <summary>
          /// PageSize
          /// </summary>
          /// <value>The size of the page.</value>
          public int? PageSize
          {
               get;
               set;
          }
  
          /// <summary>
          /// Gets or sets the sort by.
          /// </summary>
          /// <value>The sort by.</value>
          public string SortBy
          {
               get;
               set;
          }
     }
}
