/*
 * Holds the twelve optional criteria of a note search, and GetNoteSearchSelectionFactory copies
 * each property into a parameter of the GetNoteSearch stored procedure, so a property added here
 * also needs a parameter there.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	class GetNoteSearchIdentity
	{
		public GetNoteSearchIdentity(int? locationID, int? noteTypeID, int? noteFlags, int? noteFlagsOperator, string noteText, string belongsTo,
			string createdBy, string lastUpdatedBy, DateTime? createdOnStart, DateTime? createdOnEnd, 
			DateTime? lastUpdatedOnStart, DateTime? lastUpdatedOnEnd)
		{
			 // The assignments run in a different order from the parameters, but each of the
			 // twelve arguments lands in its same-named property.
			 NoteTypeID =  noteTypeID; NoteFlags = noteFlags; NoteFlagsOperator = noteFlagsOperator; CreatedOnStart = createdOnStart; CreatedOnEnd = createdOnEnd;
			 LastUpdatedOnStart = lastUpdatedOnStart; LastUpdatedOnEnd = lastUpdatedOnEnd; NoteText = noteText; BelongsTo = belongsTo; CreatedBy = createdBy; 
			 LastUpdatedBy = lastUpdatedBy;
			 LocationID = locationID;
		}
		public int? NoteTypeID { get; set; }
		public int? NoteFlags { get; set; }
		public int? NoteFlagsOperator { get; set; }
		public int? LocationID { get; set; }
		/// <summary>
		/// Each Start and End value is sent as its own DateTime parameter and may be null on its
		/// own.
		/// </summary>
		public DateTime? CreatedOnStart { get; set; }
		public DateTime? CreatedOnEnd { get; set; }
		public DateTime? LastUpdatedOnStart { get; set; }
		public DateTime? LastUpdatedOnEnd { get; set; }
		public string NoteText { get; set; }
		public string BelongsTo { get; set; }
		public string CreatedBy { get; set; }
		public string LastUpdatedBy { get; set; }
	}
}
