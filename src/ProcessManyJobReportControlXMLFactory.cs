/*
 * Maps the row the reader currently points at into a new JobReportControl for the results of
 * ProcessManyJobReportControlXML. It reads the same eight columns as the plain JobReportControl
 * mapping plus ActionRequired. Construct does not call Read, so the caller advances the reader and
 * calls it once per row. Each column is copied only when it is not NULL.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{

	internal class ProcessManyJobReportControlXMLFactory : IDomainObjectFactory<JobReportControl>
	{
		public JobReportControl Construct(IDataReader reader)
		{
			JobReportControl jobReportControl = new JobReportControl();
			// GetOrdinal fails on a missing column name, so all nine columns must be in the result
			// set even when their values are NULL.
			int ordJobReportControlID = reader.GetOrdinal("JobReportControlID"); 
			if (!reader.IsDBNull(ordJobReportControlID))
			{
				jobReportControl.JobReportControlID = reader.GetInt32(ordJobReportControlID);
			}
			int ordJobID = reader.GetOrdinal("JobID"); 
			if (!reader.IsDBNull(ordJobID))
			{
				// JobID is read as a 64-bit integer while the other IDs are 32-bit, so the column
				// types must match.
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
			// ActionRequired appears only in this mapping among the JobReportControl ones. A NULL
			// leaves the property as the new object set it.
			int ordActionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordActionRequired))
			{
				jobReportControl.ActionRequired = reader.GetString(ordActionRequired);
			}
			return jobReportControl;
		}
	}

}
