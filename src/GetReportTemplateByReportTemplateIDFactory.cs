using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates ReportTemplate objects from data reader objects.
	/// </summary>
	/// <remarks>This class is internal.  You would not use this class from code outside of its assembly.</remarks>
	internal sealed class GetReportTemplateByReportTemplateIDFactory : IDomainObjectFactory<ReportTemplate>
	{
		#region IDomainObjectFactory<ReportTemplate> Members

		/// <summary>
		/// Creates a fully hydrated ReportTemplate object from the reader.
		/// </summary>
		/// <param name="reader">A and <see cref="System.Data.IDataReader">IDataReader</see> for the next object in the result set.</param>
		/// <returns>A fully hydrated ReportTemplate object.</returns>
		public ReportTemplate Construct(IDataReader reader)
		{
			ReportTemplate reportTemplate = new ReportTemplate();
			int ordinal;

			// Each factory must list exactly the columns its procedure returns; an extra column is
			// ignored, a missing one throws.
			ordinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.Active = reader.GetBoolean(ordinal);
			}

			ordinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.LocationID = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.CreatedOn = reader.GetDateTime(ordinal);
			}

			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.CreatedBy = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.LastUpdatedOn = reader.GetDateTime(ordinal);
			}

			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.LastUpdatedBy = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("ReportFormat");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.ReportFormat = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.Flags = reader.GetInt32(ordinal);
			}

			ordinal = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.Description = reader.GetString(ordinal);
			}

			ordinal = reader.GetOrdinal("ReportTemplateID");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.ReportTemplateID = reader.GetInt32(ordinal);
			}

			//MaxTubeNumber
			ordinal = reader.GetOrdinal("MaxTubeNumber");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.MaxTubeNumber = reader.GetInt32(ordinal);
			}
			//SqlQuery
			ordinal = reader.GetOrdinal("SqlQuery");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.SqlQuery = reader.GetString(ordinal);
			}
			//HtmlTemplate
			ordinal = reader.GetOrdinal("HtmlTemplate");
			if (!reader.IsDBNull(ordinal))
			{
				reportTemplate.HtmlTemplate = reader.GetString(ordinal);
			}

			return reportTemplate;
		}

		#endregion
	}
}
