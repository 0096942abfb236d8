/*
 * Bundles the ten search and paging arguments into one object, so they can be passed as the single
 * identity value the search selection factory takes.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetDataPointAssessmentSearchIdentity
    {
		  /// <summary>
		  /// The values are stored without checks, so a null argument stays null and reaches the
		  /// selection factory unchanged.
		  /// </summary>
		  public GetDataPointAssessmentSearchIdentity(Int64? dataPointAssessmentID, Int64? chartDataPointID, Int64? controlLimitSetID, String condition, String ruleViolation, Int32? zoneTypeID, Int32? flags, Int32? currentPage, Int32? pageSize, String sortBy)
		  {
				DataPointAssessmentID = dataPointAssessmentID;
				ChartDataPointID = chartDataPointID;
				ControlLimitSetID = controlLimitSetID;
				Condition = condition;
				RuleViolation = ruleViolation;
				ZoneTypeID = zoneTypeID;
				Flags = flags;
				CurrentPage = currentPage;
				PageSize = pageSize;
				SortBy = sortBy;
		  }

			public Int64? DataPointAssessmentID
			{
				get;
				 set;
			}
			public Int64? ChartDataPointID
			{
				get;
				 set;
			}
			public Int64? ControlLimitSetID
			{
				get;
				 set;
			}
			public String Condition
			{
				get;
				 set;
			}
			public String RuleViolation
			{
				get;
				 set;
			}
			public Int32? ZoneTypeID
			{
				get;
				 set;
			}
			public Int32? Flags
			{
				get;
				 set;
			}
			/// <summary>
			/// CurrentPage, PageSize and SortBy control paging and ordering rather than filtering;
			/// like the filters, each may be null.
			/// </summary>
			public Int32? CurrentPage
			{
				get;
				 set;
			}
			public Int32? PageSize
			{
				get;
				 set;
			}
			public String SortBy
			{
				get;
				 set;
			}
    }
}
