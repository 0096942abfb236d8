/*
 * Holds the filter and paging arguments of a template detail search in one object, so they can be
 * passed as the single identity value that a selection factory takes.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetQCTemplateDetailSearchIdentity
	{
		/// <summary>
		/// Arguments are stored as given, with no checks.
		/// </summary>
		public GetQCTemplateDetailSearchIdentity (int? qCTemplateDetailID, int? qCTemplateID, 
			int? qCTemplateCalculationID, int? sequence, int? currentPage, int? pageSize, 
			string sortBy)
		{
			QCTemplateDetailID = qCTemplateDetailID;

			QCTemplateID = qCTemplateID;

			QCTemplateCalculationID = qCTemplateCalculationID;

			Sequence = sequence;

			CurrentPage = currentPage;

			PageSize = pageSize;

			SortBy = sortBy;
		}

		public int? QCTemplateDetailID { get; set; }
		public int? QCTemplateID { get; set; }
		public int? QCTemplateCalculationID { get; set; }
		public int? Sequence { get; set; }
		public int? CurrentPage { get; set; }
		public int? PageSize { get; set; }
		public string SortBy { get; set; }
	}
}
