/*
 * Turns the current row of a data reader into a new JobWorksheetMessage with the same seven-column
 * mapping as GetAllFromJobWorksheetMessageFactory. Each column is found by name. A DBNull value
 * leaves the property as a new object has it, and a missing column makes GetOrdinal throw.
 */
#region

using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetJobWorksheetMessageByJobIDAndByNoteIDFactory : IDomainObjectFactory<JobWorksheetMessage>
	{
		public JobWorksheetMessage Construct(IDataReader reader)
		{
			var jobWorksheetMessage = new JobWorksheetMessage();
			{
				var ordinal = reader.GetOrdinal("DigestCode");
				if (!reader.IsDBNull(ordinal)) jobWorksheetMessage.DigestCode = reader.GetString(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("JobID");
				// JobID, JobWorksheetMessageID and NoteID are read as 64-bit integers, so a column
				// of another numeric type fails at this read.
				if (!reader.IsDBNull(ordinal)) jobWorksheetMessage.JobID = reader.GetInt64(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("JobWorksheetMessageID");
				if (!reader.IsDBNull(ordinal)) jobWorksheetMessage.JobWorksheetMessageID = reader.GetInt64(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("NoteID");
				if (!reader.IsDBNull(ordinal)) jobWorksheetMessage.NoteID = reader.GetInt64(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("DigestMessage");
				if (!reader.IsDBNull(ordinal)) jobWorksheetMessage.DigestMessage = reader.GetString(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("CreatedBy");
				if (!reader.IsDBNull(ordinal)) jobWorksheetMessage.CreatedBy = reader.GetString(ordinal);
			}
			{
				var ordinal = reader.GetOrdinal("CreatedOn");
				if (!reader.IsDBNull(ordinal)) jobWorksheetMessage.CreatedOn = reader.GetDateTime(ordinal);
			}
			return jobWorksheetMessage;
		}
	}
}
