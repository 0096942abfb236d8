/*
 * Maps the row the reader currently points at into a new JobReportsDetail for the lookup by
 * JobReportsDetailID. Construct does not call Read, so the caller advances the reader first. Each
 * of the eleven columns is found by name and copied only when it is not NULL. A NULL leaves that
 * property as the new object set it.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal sealed class GetJobReportsDetailByJobReportsDetailIDFactory : IDomainObjectFactory<JobReportsDetail>
	{
		public JobReportsDetail Construct(IDataReader reader)
		{
			JobReportsDetail jobReportsDetail = new JobReportsDetail();
			// GetOrdinal needs the column to exist in the result set even when its value is NULL,
			// and it fails on a missing name.
			int ordJobReportsDetailID = reader.GetOrdinal("JobReportsDetailID"); 
			if (!reader.IsDBNull(ordJobReportsDetailID))
			{
				// The key and RecordID are read as 64-bit integers, and JobReportsID and
				// LocationID as 32-bit ones. The column types must match these getters.
				jobReportsDetail.JobReportsDetailID = reader.GetInt64(ordJobReportsDetailID);
			}
			int ordJobReportsID = reader.GetOrdinal("JobReportsID"); 
			if (!reader.IsDBNull(ordJobReportsID))
			{
				jobReportsDetail.JobReportsID = reader.GetInt32(ordJobReportsID);
			}
			int ordLocationID = reader.GetOrdinal("LocationID"); 
			if (!reader.IsDBNull(ordLocationID))
			{
				jobReportsDetail.LocationID = reader.GetInt32(ordLocationID);
			}
			int ordBelongsTo = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(ordBelongsTo))
			{
				jobReportsDetail.BelongsTo = reader.GetString(ordBelongsTo);
			}
			int ordRecordID = reader.GetOrdinal("RecordID"); 
			if (!reader.IsDBNull(ordRecordID))
			{
				jobReportsDetail.RecordID = reader.GetInt64(ordRecordID);
			}
			int ordFlags = reader.GetOrdinal("Flags"); 
			if (!reader.IsDBNull(ordFlags))
			{
				jobReportsDetail.Flags = reader.GetInt32(ordFlags);
			}
			int ordActive = reader.GetOrdinal("Active"); 
			if (!reader.IsDBNull(ordActive))
			{
				// Active is read as a boolean, and CreatedOn and LastUpdatedOn as DateTime. A NULL
				// in any of them is skipped rather than read.
				jobReportsDetail.Active = reader.GetBoolean(ordActive);
			}
			int ordCreatedOn = reader.GetOrdinal("CreatedOn"); 
			if (!reader.IsDBNull(ordCreatedOn))
			{
				jobReportsDetail.CreatedOn = reader.GetDateTime(ordCreatedOn);
			}
			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			{
				jobReportsDetail.CreatedBy = reader.GetString(ordCreatedBy);
			}
			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn"); 
			if (!reader.IsDBNull(ordLastUpdatedOn))
			{
				jobReportsDetail.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			}
			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			{
				jobReportsDetail.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			}
			return jobReportsDetail;
		}
	}

}
