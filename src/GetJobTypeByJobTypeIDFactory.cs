/*
 * Turns the current row of a data reader into a new JobType with the same ten-column mapping as
 * GetAllFromJobTypeFactory. The repository's GetJobTypeByJobTypeID passes it to FindOne with
 * GetJobTypeByJobTypeIDSelectionFactory. Columns are looked up by name, so a missing column makes
 * GetOrdinal throw, while a DBNull value leaves that property untouched.
 */
#region

using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTypeByJobTypeIDFactory : IDomainObjectFactory<JobType>
	{
		/// <summary>
		/// Only the row the reader is already on is read. A column added to the procedure's result
		/// is ignored until a block like those below is added for it.
		/// </summary>
		public JobType Construct(IDataReader reader)
		{
			var jobType = new JobType();
			{
				var ordinal = reader.GetOrdinal("CreatedBy");
				if (!reader.IsDBNull(ordinal)) jobType.CreatedBy = reader.GetString(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("CreatedOn");
				if (!reader.IsDBNull(ordinal)) jobType.CreatedOn = reader.GetDateTime(ordinal);
			}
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
				var ordinal = reader.GetOrdinal("LastUpdatedBy");
				if (!reader.IsDBNull(ordinal)) jobType.LastUpdatedBy = reader.GetString(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("LastUpdatedOn");
				if (!reader.IsDBNull(ordinal)) jobType.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("LocationID");
				if (!reader.IsDBNull(ordinal)) jobType.LocationID = reader.GetInt32(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("Prefix");
				if (!reader.IsDBNull(ordinal)) jobType.Prefix = reader.GetString(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("Suffix");
				if (!reader.IsDBNull(ordinal)) jobType.Suffix = reader.GetString(ordinal);
			}
			return jobType;
		}
	}
}
