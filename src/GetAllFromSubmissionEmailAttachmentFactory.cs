/*
 * Turns the current row of a data reader into a new SubmissionEmailAttachment, for rows returned
 * by the GetAllFromSubmissionEmailAttachment procedure that
 * GetAllFromSubmissionEmailAttachmentSelectionFactory sets up. Each of the fourteen columns is
 * looked up by name, checked for database null, and read with a typed getter. A null column leaves
 * that property as the new object set it. The reader must already be positioned on a row, and
 * Construct is called once for each row.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	///  Construct the SubmissionEmailAttachment BusinessEntity
	/// </summary>
	internal class GetAllFromSubmissionEmailAttachmentFactory : IDomainObjectFactory<SubmissionEmailAttachment>
	{
	   /// <summary>
	   /// Construct method takes the reader as parameter and converts it to Businessentity 
	   /// </summary>
	   /// <param name="reader"> IDataReader </param>
	    public SubmissionEmailAttachment Construct(IDataReader reader)

		{
		   // A fresh object is made on each call, so no state is shared between rows.
		   SubmissionEmailAttachment submissionEmailAttachment = new SubmissionEmailAttachment();

		// GetOrdinal finds the column by name, so column order in the result set does not matter,
		// but a missing column throws instead of being skipped.
		int submissionEmailAttachmentIDIndex = reader.GetOrdinal("SubmissionEmailAttachmentID");
		if (!reader.IsDBNull(submissionEmailAttachmentIDIndex))
			submissionEmailAttachment.SubmissionEmailAttachmentID = reader.GetInt32(submissionEmailAttachmentIDIndex);

		int fileNameIndex = reader.GetOrdinal("FileName");
		if (!reader.IsDBNull(fileNameIndex))
			submissionEmailAttachment.FileName = reader.GetString(fileNameIndex);

		int fileTypeIndex = reader.GetOrdinal("FileType");
		if (!reader.IsDBNull(fileTypeIndex))
			submissionEmailAttachment.FileType = reader.GetString(fileTypeIndex);

		int contentIndex = reader.GetOrdinal("Content");
		// Content is read with GetValue and cast, so the column must come back as a byte array;
		// any other type fails with an invalid cast.
		if (!reader.IsDBNull(contentIndex))
			submissionEmailAttachment.Content = (byte[])reader.GetValue(contentIndex);

		int statusIDIndex = reader.GetOrdinal("StatusID");
		if (!reader.IsDBNull(statusIDIndex))
			submissionEmailAttachment.StatusID = reader.GetInt32(statusIDIndex);

		int formIDIndex = reader.GetOrdinal("FormID");
		if (!reader.IsDBNull(formIDIndex))
			submissionEmailAttachment.FormID = reader.GetInt32(formIDIndex);

		int submissionEmailIDIndex = reader.GetOrdinal("SubmissionEmailID");
		if (!reader.IsDBNull(submissionEmailIDIndex))
			submissionEmailAttachment.SubmissionEmailID = reader.GetInt32(submissionEmailIDIndex);

		int jobIDIndex = reader.GetOrdinal("JobID");
		// JobID is read as a 64-bit integer, while the other IDs are read with GetInt32.
		if (!reader.IsDBNull(jobIDIndex))
			submissionEmailAttachment.JobID = reader.GetInt64(jobIDIndex);

		int jobNameIndex = reader.GetOrdinal("JobName");
		if (!reader.IsDBNull(jobNameIndex))
			submissionEmailAttachment.JobName = reader.GetString(jobNameIndex);

		int flagsIndex = reader.GetOrdinal("Flags");
		if (!reader.IsDBNull(flagsIndex))
			submissionEmailAttachment.Flags = reader.GetInt32(flagsIndex);

		int createdOnIndex = reader.GetOrdinal("CreatedOn");
		if (!reader.IsDBNull(createdOnIndex))
			submissionEmailAttachment.CreatedOn = reader.GetDateTime(createdOnIndex);

		int createdByIndex = reader.GetOrdinal("CreatedBy");
		if (!reader.IsDBNull(createdByIndex))
			submissionEmailAttachment.CreatedBy = reader.GetString(createdByIndex);

		int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
		if (!reader.IsDBNull(lastUpdatedOnIndex))
			submissionEmailAttachment.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

		int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
		if (!reader.IsDBNull(lastUpdatedByIndex))
			submissionEmailAttachment.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

		   // The object is returned even if every column was null, in which case it holds only its
		   // initial values.
		   return submissionEmailAttachment;
		  }

	}
}
