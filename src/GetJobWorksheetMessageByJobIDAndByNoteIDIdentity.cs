/*
 * Holds a job ID that is always present and a note ID that may be null, exposed as read/write
 * properties over private fields.
 */
#region

using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetJobWorksheetMessageByJobIDAndByNoteIDIdentity
	{
		long jobIDField;

		long? noteIDField;

		public GetJobWorksheetMessageByJobIDAndByNoteIDIdentity(long jobIDField, long? noteIDField)
		{
			this.jobIDField = jobIDField;
			this.noteIDField = noteIDField;
		}

		public long JobID
		{
			get { return jobIDField; }
			set { jobIDField = value; }
		}

		public long? NoteID
		{
			get { return noteIDField; }
			set { noteIDField = value; }
		}
	}
}
