using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Identifier class for searching the JobElement domain object.
	/// </summary>
	internal class GetJobElementSearchIdentity
	{
		#region Constructors

		/// <summary>
		/// Constructor to initialize identifier information.
		/// </summary>
		/// <param name="jobID">Data value.</param>
		/// <param name="locationID">Data value.</param>
		/// <param name="elementID">Data value.</param>
		/// <param name="digestCode">Data value.</param>
		/// <param name="analysisCode">Data value.</param>
		/// <param name="elementName">Data value.</param>
		/// <param name="elementSymbol">Data value.</param>
		/// <param name="flags">Data value.</param>
		/// <param name="currentPage">Data value.</param>
		/// <param name="pageSize">Data value.</param>
		/// <param name="sortBy">Data value.</param>
		public GetJobElementSearchIdentity(
			Int64? jobID,
			Int32? locationID,
			Int32? elementID,
			string digestCode,
			string analysisCode,
			string elementName,
			string elementSymbol,
			Int32? flags,
			Int32? currentPage,
			Int32? pageSize,
			string sortBy)
		{
			// Every criterion is nullable or a reference, so a null value is passed through to the
			// stored procedure as given; this class itself applies no defaults and no validation.
			JobID = jobID;
			LocationID = locationID;
			ElementID = elementID;
			DigestCode = digestCode;
			AnalysisCode = analysisCode;
			ElementName = elementName;
			ElementSymbol = elementSymbol;
			Flags = flags;
			// CurrentPage and PageSize are stored as supplied; no range check is made here, so
			// zero or negative values reach the database unchanged.
			CurrentPage = currentPage;
			PageSize = pageSize;
			// SortBy is passed on as plain text to the stored procedure.
			SortBy = sortBy;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Data value.
		/// </summary>
		public Int64? JobID { get; set; }

		/// <summary>
		/// Data value.
		/// </summary>
		public Int32? LocationID { get; set; }

		/// <summary>
		/// Data value.
		/// </summary>
		public Int32? ElementID { get; set; }

		/// <summary>
		/// Data value.
		/// </summary>
		public string DigestCode { get; set; }

		/// <summary>
		/// Data value.
		/// </summary>
		public string AnalysisCode { get; set; }

		/// <summary>
		/// Data value.
		/// </summary>
		public string ElementName { get; set; }

		/// <summary>
		/// Data value.
		/// </summary>
		public string ElementSymbol { get; set; }

		/// <summary>
		/// Data value.
		/// </summary>
		public Int32? Flags { get; set; }

		/// <summary>
		/// Data value.
		/// </summary>
		public int? CurrentPage { get; set; }

		/// <summary>
		/// Data value.
		/// </summary>
		public int? PageSize { get; set; }

		/// <summary>
		/// Data value.
		/// </summary>
		public string SortBy { get; set; }

		#endregion
	}
}
