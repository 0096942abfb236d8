/*
 * Builds a new JobTemplateWorksheetMessage from the reader's current row, reading the same ten
 * columns as the GetAll reader. Each column is looked up by name and copied only when it holds a
 * value. A DB null leaves the property at its constructed state.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobTemplateWorksheetMessageByJobTemplateWorksheetMessageIDFactory : IDomainObjectFactory<JobTemplateWorksheetMessage>
	{
		/// <summary>
		/// Never advances the reader; the caller positions it on the row first. Every named column
		/// must be present, because GetOrdinal throws for an unknown name.
		/// </summary>
		public JobTemplateWorksheetMessage Construct(IDataReader reader)
		{
			JobTemplateWorksheetMessage jobTemplateWorksheetMessage = new JobTemplateWorksheetMessage();
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				jobTemplateWorksheetMessage.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				jobTemplateWorksheetMessage.CreatedOn = new DateTime?(reader.GetDateTime(createdOnOrdinal));
			}
			int digestCodeOrdinal = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(digestCodeOrdinal))
			{
				jobTemplateWorksheetMessage.DigestCode = reader.GetString(digestCodeOrdinal);
			}
			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				// Example: Flags = 5 becomes Flags = 5. A NULL Flags is skipped, so the property
				// keeps whatever the constructor gave it.
				jobTemplateWorksheetMessage.Flags = new int?(reader.GetInt32(flagsOrdinal));
			}
			int jobTemplateIDOrdinal = reader.GetOrdinal("JobTemplateID");
			if (!reader.IsDBNull(jobTemplateIDOrdinal))
			{
				// Non-nullable IDs such as JobTemplateID and LocationID are assigned directly, so
				// a NULL in the row leaves their constructed value in place.
				jobTemplateWorksheetMessage.JobTemplateID = reader.GetInt32(jobTemplateIDOrdinal);
			}
			int jobTemplateWorksheetMessageIDOrdinal = reader.GetOrdinal("JobTemplateWorksheetMessageID");
			if (!reader.IsDBNull(jobTemplateWorksheetMessageIDOrdinal))
			{
				jobTemplateWorksheetMessage.JobTemplateWorksheetMessageID = reader.GetInt32(jobTemplateWorksheetMessageIDOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				jobTemplateWorksheetMessage.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				jobTemplateWorksheetMessage.LastUpdatedOn = new DateTime?(reader.GetDateTime(lastUpdatedOnOrdinal));
			}
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				jobTemplateWorksheetMessage.LocationID = reader.GetInt32(locationIDOrdinal);
			}
			int noteIDOrdinal = reader.GetOrdinal("NoteID");
			if (!reader.IsDBNull(noteIDOrdinal))
			{
				// NoteID is read with GetInt64 and stored as long?. It is wider than the 32-bit ID
				// columns.
				jobTemplateWorksheetMessage.NoteID = new long?(reader.GetInt64(noteIDOrdinal));
			}
			return jobTemplateWorksheetMessage;
		}
	}
}
