/*
 * Turns the current row of a data reader into a new JobWorksheetMessage, copying seven columns by
 * name. A DBNull column leaves its property as a new object has it, and GetOrdinal throws if a
 * named column is missing from the result.
 */
#region

using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromJobWorksheetMessageFactory : IDomainObjectFactory<JobWorksheetMessage>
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
				// The three ID columns are read with GetInt64, so they must come back as 64-bit
				// integers; a column of another integer type makes this read fail with a cast
				// error.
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
