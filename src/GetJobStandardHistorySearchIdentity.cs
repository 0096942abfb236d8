/*
 * Carries the sixteen filter, paging and sort inputs of the history search. The selection factory
 * copies each one into a stored-procedure parameter. The constructor stores each argument
 * unchanged, with no checks or defaults.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;

	internal class GetJobStandardHistorySearchIdentity
	{
		#region Properties

		public Int32? StandardCRMID
		{
			get;
			set;
		}

		public String JobName
		{
			get;
			set;
		}

		public String SampleName
		{
			get;
			set;
		}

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

		/// <summary>
		/// The Multiple properties are each a single string; nothing here splits or checks them, so
		/// a list of values arrives as one string.
		/// </summary>
		public String MultipleSchemeIds
		{
			get;
			set;
		}

		public String MultipleElementReportedNames
		{
			get;
			set;
		}

		public String MultipleMethodCodes
		{
			get;
			set;
		}

		public String MultipleStandardIds
		{
			get;
			set;
		}

		public String MultipleElementSymbol
		{
			get;
			set;
		}

		/// <summary>
		/// DateFrom and DateTo are both optional, and nothing here checks that DateFrom comes
		/// before DateTo.
		/// </summary>
		public DateTime? DateFrom
		{
			get;
			set;
		}

		public DateTime? DateTo
		{
			get;
			set;
		}

		public Int32? LocationID
		{
			get;
			set;
		}

		public Int32? ClientID
		{
			get;
			set;
		}

		public String JobProject
		{
			get;
			set;
		}

		#endregion

		#region Constructor

		/// <summary>
		/// The parameter order is not the property order: dateFrom and dateTo come after
		/// multipleStandardIds, and the element name and symbol strings come after the dates. For
		/// example, the tenth argument is dateFrom. Since many neighbouring parameters are strings,
		/// swapping two of them still compiles.
		/// </summary>
		public GetJobStandardHistorySearchIdentity(Int32? standardCRMID, String jobName,
			String sampleName, Int32? currentPage, Int32? pageSize, String sortBy,
			String multipleSchemeIds, String multipleMethodCodes, String multipleStandardIds,
			DateTime? dateFrom, DateTime? dateTo,
			String multipleElementReportedNames, String multipleElementSymbol,
			Int32? locationID, Int32? clientId, String jobProject)
		{
			StandardCRMID = standardCRMID;
			JobName = jobName;
			SampleName = sampleName;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
			MultipleSchemeIds = multipleSchemeIds;
			MultipleMethodCodes = multipleMethodCodes;
			MultipleStandardIds = multipleStandardIds;
			DateFrom = dateFrom;
			DateTo = dateTo;
			MultipleElementReportedNames = multipleElementReportedNames;
			MultipleElementSymbol = multipleElementSymbol;
			LocationID = locationID;
			ClientID = clientId;
			JobProject = jobProject;
		}
		#endregion
	}
}
