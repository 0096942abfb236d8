using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Maps a search row; each row also carries RCount, which must be present in the search result
	/// set or GetOrdinal throws.
	/// </summary>
	internal class GetJobTemplateWorksheetMessageSearchFactory : IDomainObjectFactory<JobTemplateWorksheetMessage>
	{
		public JobTemplateWorksheetMessage Construct(IDataReader reader)
		{
			JobTemplateWorksheetMessage jobTemplateWorksheetMessage = new JobTemplateWorksheetMessage();
			// RCount is read before the entity columns; it is stored on every returned item.
			int ordinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(ordinal))
			{
				jobTemplateWorksheetMessage.RCount = reader.GetInt32(ordinal);
			}
			int ordinal2 = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal2))
			{
				jobTemplateWorksheetMessage.CreatedBy = reader.GetString(ordinal2);
			}
			int ordinal3 = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal3))
			{
				jobTemplateWorksheetMessage.CreatedOn = new DateTime?(reader.GetDateTime(ordinal3));
			}
			int ordinal4 = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(ordinal4))
			{
				jobTemplateWorksheetMessage.DigestCode = reader.GetString(ordinal4);
			}
			int ordinal5 = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal5))
			{
				jobTemplateWorksheetMessage.Flags = new int?(reader.GetInt32(ordinal5));
			}
			int ordinal6 = reader.GetOrdinal("JobTemplateID");
			if (!reader.IsDBNull(ordinal6))
			{
				jobTemplateWorksheetMessage.JobTemplateID = reader.GetInt32(ordinal6);
			}
			int ordinal7 = reader.GetOrdinal("JobTemplateWorksheetMessageID");
			if (!reader.IsDBNull(ordinal7))
			{
				jobTemplateWorksheetMessage.JobTemplateWorksheetMessageID = reader.GetInt32(ordinal7);
			}
			int ordinal8 = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal8))
			{
				jobTemplateWorksheetMessage.LastUpdatedBy = reader.GetString(ordinal8);
			}
			int ordinal9 = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal9))
			{
				jobTemplateWorksheetMessage.LastUpdatedOn = new DateTime?(reader.GetDateTime(ordinal9));
			}
			int ordinal10 = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal10))
			{
				jobTemplateWorksheetMessage.LocationID = reader.GetInt32(ordinal10);
			}
			// NoteID is read as 64-bit here, while the search filter sends it as a 32-bit value.
			int ordinal11 = reader.GetOrdinal("NoteID");
			if (!reader.IsDBNull(ordinal11))
			{
				jobTemplateWorksheetMessage.NoteID = new long?(reader.GetInt64(ordinal11));
			}
			return jobTemplateWorksheetMessage;
		}
	}
}
