using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Maps one row of the list-all procedure to a worksheet message. The column names must all be
	/// present or GetOrdinal throws.
	/// </summary>
	internal class GetAllFromJobTemplateWorksheetMessageFactory : IDomainObjectFactory<JobTemplateWorksheetMessage>
	{
		public JobTemplateWorksheetMessage Construct(IDataReader reader)
		{
			JobTemplateWorksheetMessage jobTemplateWorksheetMessage = new JobTemplateWorksheetMessage();
			// Each column is read only when it is not DBNull, so a null leaves the property at its
			// default.
			int ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				jobTemplateWorksheetMessage.CreatedBy = reader.GetString(ordinal);
			}
			int ordinal2 = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal2))
			{
				jobTemplateWorksheetMessage.CreatedOn = new DateTime?(reader.GetDateTime(ordinal2));
			}
			int ordinal3 = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(ordinal3))
			{
				jobTemplateWorksheetMessage.DigestCode = reader.GetString(ordinal3);
			}
			int ordinal4 = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal4))
			{
				jobTemplateWorksheetMessage.Flags = new int?(reader.GetInt32(ordinal4));
			}
			int ordinal5 = reader.GetOrdinal("JobTemplateID");
			if (!reader.IsDBNull(ordinal5))
			{
				jobTemplateWorksheetMessage.JobTemplateID = reader.GetInt32(ordinal5);
			}
			int ordinal6 = reader.GetOrdinal("JobTemplateWorksheetMessageID");
			if (!reader.IsDBNull(ordinal6))
			{
				jobTemplateWorksheetMessage.JobTemplateWorksheetMessageID = reader.GetInt32(ordinal6);
			}
			int ordinal7 = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal7))
			{
				jobTemplateWorksheetMessage.LastUpdatedBy = reader.GetString(ordinal7);
			}
			int ordinal8 = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal8))
			{
				jobTemplateWorksheetMessage.LastUpdatedOn = new DateTime?(reader.GetDateTime(ordinal8));
			}
			int ordinal9 = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal9))
			{
				jobTemplateWorksheetMessage.LocationID = reader.GetInt32(ordinal9);
			}
			// NoteID is read as a 64-bit value; the column must be bigint, or GetInt64 throws an
			// invalid cast.
			int ordinal10 = reader.GetOrdinal("NoteID");
			if (!reader.IsDBNull(ordinal10))
			{
				jobTemplateWorksheetMessage.NoteID = new long?(reader.GetInt64(ordinal10));
			}
			return jobTemplateWorksheetMessage;
		}
	}
}
