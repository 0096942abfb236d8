/*
 * Maps each row of the GetSubmissionEmailAttachmentSearch result into a SubmissionEmailAttachment.
 * GetSubmissionEmailAttachmentSearchSelectionFactory requests that result with filter, paging and
 * sort parameters. Besides the fourteen attachment columns, this factory reads an RCount column
 * into the entity's RCount property. Each column is found by name and copied only when it is not
 * null, so every column must be present in the search result even when its value is null.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;

	/// <summary>
	///  Construct the SubmissionEmailAttachment BusinessEntity
	/// </summary>
	internal class GetSubmissionEmailAttachmentSearchFactory : IDomainObjectFactory<SubmissionEmailAttachment>
	{
	   /// <summary>
	   /// Construct method takes the reader as parameter and converts it to Businessentity 
	   /// </summary>
	   /// <param name="reader"> IDataReader </param>
	    public SubmissionEmailAttachment Construct(IDataReader reader)

		{
		   SubmissionEmailAttachment submissionEmailAttachment = new SubmissionEmailAttachment();
		
		// RCount is read first and stored on each row's object; if the search result lacks this
		// column, GetOrdinal throws.
		int RCountIndex = reader.GetOrdinal("RCount");
		if (!reader.IsDBNull(RCountIndex))
			submissionEmailAttachment.RCount = reader.GetInt32(RCountIndex);
		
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
		// GetValue plus a cast means the Content column must be binary, and each search row
		// carries the full attachment bytes.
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
		// JobID uses GetInt64, matching the Int64 jobID filter that the selection factory sends.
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

         // This method does no paging or sorting itself; currentPage, pageSize and sortBy reach
         // only the procedure, as parameters.
         return submissionEmailAttachment;
          }

    }
}
