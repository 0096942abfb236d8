/*
 * Turns one row of the GetJobTypeSearch result into a new JobType for the repository's
 * GetJobTypeSearch, copying nine columns by name. Unlike the other JobType row factories, it does
 * not read LocationID, so search results keep the value a new JobType starts with there. A DBNull
 * column is skipped, and GetOrdinal throws if a named column is missing.
 */
#region

using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobTypeSearchFactory : IDomainObjectFactory<JobType>
	{
		public JobType Construct(IDataReader reader)
		{
			var jobType = new JobType();
			{
				var ordinal = reader.GetOrdinal("Flags");
				if (!reader.IsDBNull(ordinal)) jobType.Flags = reader.GetInt32(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("JobTypeID");
				if (!reader.IsDBNull(ordinal)) jobType.JobTypeID = reader.GetInt32(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("JobTypeName");
				if (!reader.IsDBNull(ordinal)) jobType.JobTypeName = reader.GetString(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("Prefix");
				if (!reader.IsDBNull(ordinal)) jobType.Prefix = reader.GetString(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("Suffix");
				if (!reader.IsDBNull(ordinal)) jobType.Suffix = reader.GetString(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("LastUpdatedOn");
				if (!reader.IsDBNull(ordinal)) jobType.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("LastUpdatedBy");
				if (!reader.IsDBNull(ordinal)) jobType.LastUpdatedBy = reader.GetString(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("CreatedOn");
				if (!reader.IsDBNull(ordinal)) jobType.CreatedOn = reader.GetDateTime(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("CreatedBy");
				if (!reader.IsDBNull(ordinal)) jobType.CreatedBy = reader.GetString(ordinal);
			}
			 
			// Only the reader's current row is read; moving between rows is left to the caller.
			return jobType;
		}
	}
}
