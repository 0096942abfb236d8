/*
 * Converts each row returned by GetSubmissionEmailAttachmentsBySubmissionEmailID into a
 * SubmissionEmailAttachment. GetSubmissionEmailAttachmentsBySubmissionEmailIDSelectionFactory runs
 * that procedure with one submissionEmailID. Unlike the other attachment factories here, this one
 * does not read a Content column. It reads a HasContent flag and a FormSubTypeName instead, so
 * objects built here carry no attachment bytes. Each named column must exist in the result, and a
 * null value leaves its property untouched.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	///  Construct the SubmissionEmailAttachment BusinessEntity
	/// </summary>
	internal class GetSubmissionEmailAttachmentsBySubmissionEmailIDFactory : IDomainObjectFactory<SubmissionEmailAttachment>
	{
	   /// <summary>
	   /// Construct method takes the reader as parameter and converts it to Businessentity 
	   /// </summary>
	   /// <param name="reader"> IDataReader </param>
	    public SubmissionEmailAttachment Construct(IDataReader reader)

		{
		   SubmissionEmailAttachment submissionEmailAttachment = new SubmissionEmailAttachment();

		int submissionEmailAttachmentIDIndex = reader.GetOrdinal("SubmissionEmailAttachmentID");
		if (!reader.IsDBNull(submissionEmailAttachmentIDIndex))
			submissionEmailAttachment.SubmissionEmailAttachmentID = reader.GetInt32(submissionEmailAttachmentIDIndex);

		int fileNameIndex = reader.GetOrdinal("FileName");
		if (!reader.IsDBNull(fileNameIndex))
			submissionEmailAttachment.FileName = reader.GetString(fileNameIndex);

		int fileTypeIndex = reader.GetOrdinal("FileType");
		if (!reader.IsDBNull(fileTypeIndex))
			submissionEmailAttachment.FileType = reader.GetString(fileTypeIndex);


		// No Content column is looked up between FileType and StatusID, so the result set may omit
		// it, and Content stays as the new object set it.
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
		// JobID is read as a 64-bit integer, matching the Int64 used for jobID in the insert and
		// search factories.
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

		// FormSubTypeName is read only by this factory among those shown.
		int formSubTypeNameIndex = reader.GetOrdinal("FormSubTypeName");
		if (!reader.IsDBNull(formSubTypeNameIndex))
			submissionEmailAttachment.FormSubTypeName = reader.GetString(formSubTypeNameIndex);

		// The same index variable is reused to hold the HasContent ordinal, and GetBoolean
		// requires the provider to return that column as a Boolean.
		formSubTypeNameIndex = reader.GetOrdinal("HasContent");
		if (!reader.IsDBNull(formSubTypeNameIndex))
			submissionEmailAttachment.HasContent = reader.GetBoolean(formSubTypeNameIndex);

		   // A caller that needs the bytes gets them through a factory that reads Content, such as
		   // GetSubmissionEmailAttachmentBySubmissionEmailAttachmentIDFactory.
		   return submissionEmailAttachment;
		  }

	}
}
