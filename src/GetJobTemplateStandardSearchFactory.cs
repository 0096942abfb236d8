/*
 * Builds a JobTemplateStandard from one row of the search result. It reads the same ten columns as
 * the get-all and by-ID factories plus RCount, so the search procedure's result set must carry
 * that column as well. A null RCount leaves the property at its default.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobTemplateStandardSearchFactory : IDomainObjectFactory<JobTemplateStandard>
	{
		#region Constructors

		public GetJobTemplateStandardSearchFactory()
		{
		}

		#endregion Constructors

		#region Methods

		public JobTemplateStandard Construct(IDataReader reader)
		{
			var jobTemplateStandard = new JobTemplateStandard();
			int index;

			// RCount is read first, but the order of these reads does not matter, because every
			// column is found by name rather than by position.
			index = reader.GetOrdinal("RCount");
		    if (!reader.IsDBNull(index)) jobTemplateStandard.RCount = reader.GetInt32(index);

		    index = reader.GetOrdinal("CreatedBy");
		    if (!reader.IsDBNull(index)) jobTemplateStandard.CreatedBy = reader.GetString(index);

		    index = reader.GetOrdinal("CreatedOn");
		    if (!reader.IsDBNull(index)) jobTemplateStandard.CreatedOn = reader.GetDateTime(index);

		    index = reader.GetOrdinal("DigestCode");
		    if (!reader.IsDBNull(index)) jobTemplateStandard.DigestCode = reader.GetString(index);

		    index = reader.GetOrdinal("Flags");
		    if (!reader.IsDBNull(index)) jobTemplateStandard.Flags = reader.GetInt32(index);

		    index = reader.GetOrdinal("JobTemplateID");
		    if (!reader.IsDBNull(index)) jobTemplateStandard.JobTemplateID = reader.GetInt32(index);

		    index = reader.GetOrdinal("JobTemplateStandardID");
		    if (!reader.IsDBNull(index)) jobTemplateStandard.JobTemplateStandardID = reader.GetInt32(index);

		    index = reader.GetOrdinal("LastUpdatedBy");
		    if (!reader.IsDBNull(index)) jobTemplateStandard.LastUpdatedBy = reader.GetString(index);

		    index = reader.GetOrdinal("LastUpdatedOn");
		    if (!reader.IsDBNull(index)) jobTemplateStandard.LastUpdatedOn = reader.GetDateTime(index);

		    index = reader.GetOrdinal("LocationID");
		    if (!reader.IsDBNull(index)) jobTemplateStandard.LocationID = reader.GetInt32(index);

		    index = reader.GetOrdinal("StandardID");
		    if (!reader.IsDBNull(index)) jobTemplateStandard.StandardID = reader.GetInt32(index);

		    // The reader is not advanced, so one call yields one entity for the current row.
		    return jobTemplateStandard;
		}

		#endregion Methods
	}
}
