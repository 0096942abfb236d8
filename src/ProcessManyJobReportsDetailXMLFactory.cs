/*
 * Builds a JobReportsDetail from one row returned by the XML batch procedure, copying twelve
 * columns by name and skipping any that are NULL. Besides the stored fields, it reads
 * ActionRequired, a string column that the update factory never sends back. ActionRequired is
 * therefore filled only on objects that come from this query. The reader must already be on a row.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyJobReportsDetailXMLFactory : 
			IDomainObjectFactory<JobReportsDetail>
	{
		public JobReportsDetail Construct(IDataReader reader)
		{
			JobReportsDetail jobReportsDetail = new JobReportsDetail();

			// The key is read as a 64-bit integer, while JobReportsID in the same row is 32-bit.
			// Both getters must match their column types exactly.
			int jobReportsDetailIDIndex = reader.GetOrdinal("JobReportsDetailID");
			if (!reader.IsDBNull(jobReportsDetailIDIndex)) jobReportsDetail.JobReportsDetailID = reader.GetInt64(jobReportsDetailIDIndex);

			int jobReportsIDIndex = reader.GetOrdinal("JobReportsID");
            if (!reader.IsDBNull(jobReportsIDIndex)) jobReportsDetail.JobReportsID = reader.GetInt32(jobReportsIDIndex);

			int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex)) jobReportsDetail.LocationID = reader.GetInt32(locationIDIndex);

			int belongsToIndex = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(belongsToIndex)) jobReportsDetail.BelongsTo = reader.GetString(belongsToIndex);

			int recordIDIndex = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDIndex)) jobReportsDetail.RecordID = reader.GetInt64(recordIDIndex);

			int flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex)) jobReportsDetail.Flags = reader.GetInt32(flagsIndex);

			int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex)) jobReportsDetail.Active = reader.GetBoolean(activeIndex);

			int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex)) jobReportsDetail.CreatedOn = reader.GetDateTime(createdOnIndex);

			int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex)) jobReportsDetail.CreatedBy = reader.GetString(createdByIndex);

			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex)) jobReportsDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex)) jobReportsDetail.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

			// ActionRequired must appear in the result set even when it is NULL, because
			// GetOrdinal throws for a name the reader does not have.
			int actionRequiredIndex = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(actionRequiredIndex)) jobReportsDetail.ActionRequired = reader.GetString(actionRequiredIndex);

			return jobReportsDetail;
		}
	}
}
