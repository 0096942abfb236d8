/*
 * Bundles every optional filter, paging and sort argument of the release-note search into one
 * object. This lets the repository pass a single value through the generic ISelectionFactory<T>
 * path to GetReleaseNoteSearchSelectionFactory. Each property is a plain settable copy of the
 * matching constructor argument, with no validation, and nulls are passed on unchanged.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetReleaseNoteSearchIdentity
	{
		/// <summary>
		/// Arguments are stored exactly as given. The byte array is kept by reference, not copied,
		/// so later changes to the caller's array show through this object.
		/// </summary>
		public GetReleaseNoteSearchIdentity(System.Nullable<System.Int32> releaseNoteID, System.String versionNo, System.String description, System.Nullable<System.DateTime> releasedOn, System.String releasedBy, System.Byte[] releaseNotes, System.String releaseNotesFileName, System.Nullable<System.Int32> flags, System.Nullable<System.DateTime> createdOn, System.String createdBy, System.Nullable<System.DateTime> lastUpdatedOn, System.String lastUpdatedBy, System.Nullable<System.Int32> currentPage, System.Nullable<System.Int32> pageSize, System.String sortBy)
		{
			ReleaseNoteID = releaseNoteID;
			VersionNo = versionNo;
			Description = description;
			ReleasedOn = releasedOn;
			ReleasedBy = releasedBy;
			ReleaseNotes = releaseNotes;
			ReleaseNotesFileName = releaseNotesFileName;
			Flags = flags;
			CreatedOn = createdOn;
			CreatedBy = createdBy;
			LastUpdatedOn = lastUpdatedOn;
			LastUpdatedBy = lastUpdatedBy;
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		}
		public System.Nullable<System.Int32> ReleaseNoteID
		{
			get; set; 
		}
		public System.String VersionNo
		{
			get; set; 
		}
		public System.String Description
		{
			get; set; 
		}
		public System.Nullable<System.DateTime> ReleasedOn
		{
			get; set; 
		}
		public System.String ReleasedBy
		{
			get; set; 
		}
		public System.Byte[] ReleaseNotes
		{
			get; set; 
		}
		public System.String ReleaseNotesFileName
		{
			get; set; 
		}
		public System.Nullable<System.Int32> Flags
		{
			get; set; 
		}
		public System.Nullable<System.DateTime> CreatedOn
		{
			get; set; 
		}
		public System.String CreatedBy
		{
			get; set; 
		}
		public System.Nullable<System.DateTime> LastUpdatedOn
		{
			get; set; 
		}
		public System.String LastUpdatedBy
		{
			get; set; 
		}
		/// <summary>
		/// CurrentPage, PageSize and SortBy are held without any range or format check. A zero or
		/// negative page number reaches the procedure as it is.
		/// </summary>
		public System.Nullable<System.Int32> CurrentPage
		{
			get; set; 
		}
		public System.Nullable<System.Int32> PageSize
		{
			get; set; 
		}
		public System.String SortBy
		{
			get; set; 
		}
	}
}
