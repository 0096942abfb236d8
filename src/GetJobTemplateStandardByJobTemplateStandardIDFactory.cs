/*
 * Builds a JobTemplateStandard from the current row of the lookup by ID. It uses the same column
 * list and null handling as the get-all factory, so both result sets must carry these ten columns
 * with the same types.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTemplateStandardByJobTemplateStandardIDFactory : IDomainObjectFactory<JobTemplateStandard>
	{
		#region Constructors

		public GetJobTemplateStandardByJobTemplateStandardIDFactory()
		{
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Reads only the row the reader is on; the caller must already have called Read and
		/// decides how many rows are consumed.
		/// </summary>
		public JobTemplateStandard Construct(IDataReader reader)
		{
			// Properties whose column is null stay at the new entity's defaults, so afterwards a
			// database null cannot be told apart from a value that was never set.
			var jobTemplateStandard = new JobTemplateStandard();
			int index;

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

		    return jobTemplateStandard;
		}

		#endregion Methods
	}
}
