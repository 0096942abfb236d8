/*
 * Carries the six search arguments for the GetSQCChartTypeSearch call, with every filter and
 * paging value nullable; GetSQCChartTypeSearchSelectionFactory copies each property into a stored
 * procedure parameter.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	class GetSQCChartTypeSearchIdentity
	{
		public GetSQCChartTypeSearchIdentity(Int32? sQCChartTypeID , String name , Int32? flags , Int32? currentPage , Int32? pageSize , String sortBy) 
		{
			SQCChartTypeID = sQCChartTypeID;
			Name = name;
			Flags = flags;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		
		public Int32? SQCChartTypeID { get; set; }
		public String Name { get; set; }
		public Int32? Flags { get; set; }
		public Int32? CurrentPage { get; set; }
		public Int32? PageSize { get; set; }
		public String SortBy { get; set; }
	}
}
