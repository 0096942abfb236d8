/*
 * Builds one JobReportControl from the row the reader currently points at. Construct never calls
 * Read, so the caller must advance the reader first and call Construct once per row. Each column
 * is found by name and copied only when it is not NULL, so a NULL column leaves that property as
 * the new object set it.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal class GetAllFromJobReportControlFactory : IDomainObjectFactory<JobReportControl>
	{
		public JobReportControl Construct(IDataReader reader)
		{
			JobReportControl jobReportControl = new JobReportControl();
			// GetOrdinal looks the column up by name, so every named column must be in the result
			// set even when its value is NULL. Column order in the result does not matter.
			int ordJobReportControlID = reader.GetOrdinal("JobReportControlID"); 
			if (!reader.IsDBNull(ordJobReportControlID))
			{
				jobReportControl.JobReportControlID = reader.GetInt32(ordJobReportControlID);
			}
			int ordJobID = reader.GetOrdinal("JobID"); 
			if (!reader.IsDBNull(ordJobID))
			{
				// JobID is read as a 64-bit integer while the other ID columns use GetInt32, so
				// each column's type must match its getter.
				jobReportControl.JobID = reader.GetInt64(ordJobID);
			}
			int ordClientContactID = reader.GetOrdinal("ClientContactID"); 
			if (!reader.IsDBNull(ordClientContactID))
			{
				jobReportControl.ClientContactID = reader.GetInt32(ordClientContactID);
			}
			int ordFlags = reader.GetOrdinal("Flags"); 
			if (!reader.IsDBNull(ordFlags))
			{
				jobReportControl.Flags = reader.GetInt32(ordFlags);
			}
			int ordClientID = reader.GetOrdinal("ClientID"); 
			if (!reader.IsDBNull(ordClientID))
			{
				jobReportControl.ClientID = reader.GetInt32(ordClientID);
			}
			int ordClientContactName = reader.GetOrdinal("ClientContactName");
			if (!reader.IsDBNull(ordClientContactName))
			{
				jobReportControl.ClientContactName = reader.GetString(ordClientContactName);
			}
			int ordClientContactPhone = reader.GetOrdinal("ClientContactPhone");
			if (!reader.IsDBNull(ordClientContactPhone))
			{
				jobReportControl.ClientContactPhone = reader.GetString(ordClientContactPhone);
			}
			int ordClientContactEmail = reader.GetOrdinal("ClientContactEmail");
			if (!reader.IsDBNull(ordClientContactEmail))
			{
				jobReportControl.ClientContactEmail = reader.GetString(ordClientContactEmail);
			}
			return jobReportControl;
		}
	}

}
