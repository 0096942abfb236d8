using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A class that is used to identify the SQCWorksheetSchedule instances you are selecting for GetSQCWorksheetScheduleSearch
    /// </summary>
    /// <remarks>This class is automatically generated.</remarks>
	internal class GetSQCWorksheetScheduleSearchIdentity
	{

		/// <summary>
		/// Default constructor that takes in all identifiers required to uniquely identify an instance of SQCWorksheetSchedule that are selected by ISelectFactory
		/// </summary>
    public GetSQCWorksheetScheduleSearchIdentity(long? sQCWorksheetScheduleID, string name, string description, bool? active, int? locationID, short? divisionID, int? currentPage, int? pageSize, string sortBy) 
    {
      // Each criterion may be null. The values are passed through to the procedure unchanged.
      SQCWorksheetScheduleID = sQCWorksheetScheduleID;
      Name = name;
      Description = description;
      Active = active;
      LocationID = locationID;
      DivisionID = divisionID;
      CurrentPage = currentPage;
      PageSize = pageSize;
      SortBy = sortBy;
    }

		/// <summary>
		/// SQCWorksheetScheduleID
		/// </summary>
    public long? SQCWorksheetScheduleID { get; set; }

		/// <summary>
		/// Name
		/// </summary>
    public string Name { get; set; }

		/// <summary>
		/// Description
		/// </summary>
    public string Description { get; set; }

		/// <summary>
		/// Active
		/// </summary>
    public bool? Active { get; set; }

		/// <summary>
		/// LocationID
		/// </summary>
    public int? LocationID { get; set; }

		/// <summary>
		/// DivisionID
		/// </summary>
    public short? DivisionID { get; set; }

    /// <summary>
    /// The paging and sort values are passed straight to the search procedure. This class does not
    /// check their range or format.
    /// </summary>
    public int? CurrentPage { get; set; }

    public int? PageSize { get; set; }

    public string SortBy { get; set; }

	}
}
