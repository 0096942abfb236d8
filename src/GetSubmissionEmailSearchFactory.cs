/*
 * Reads one row of the search result into a new SubmissionEmail. It follows the same pattern as
 * the other SubmissionEmail readers: each column is resolved by name, DBNull values are skipped
 * and the rest are read with the typed getter. It also reads an RCount column and stores it on
 * every entity it builds. The reader must be on a row already. The search procedure's result set
 * must include RCount alongside the fifteen entity columns, since GetOrdinal throws for any
 * missing name.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSubmissionEmailSearchFactory : IDomainObjectFactory<SubmissionEmail>
    {
        /// <summary>
        /// Because RCount is read per row, each entity in a result list carries its own copy of
        /// that value; it is not kept anywhere else.
        /// </summary>
        public SubmissionEmail Construct(IDataReader reader)
        {
            SubmissionEmail submissionEmail = new SubmissionEmail();
            

            // RCount is read first, but order does not matter to the reader, because every column
            // is found by name, not by position.
            int iRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(iRCount))
            {
               submissionEmail.RCount = reader.GetInt32(iRCount);
            }
            
            int iSubmissionEmailID = reader.GetOrdinal("SubmissionEmailID");
            if (!reader.IsDBNull(iSubmissionEmailID))
            {
               submissionEmail.SubmissionEmailID = reader.GetInt32(iSubmissionEmailID);
            }
            
            int iSubmissionEmailName = reader.GetOrdinal("SubmissionEmailName");
            if (!reader.IsDBNull(iSubmissionEmailName))
            {
               submissionEmail.SubmissionEmailName = reader.GetString(iSubmissionEmailName);
            }

            int iSubject = reader.GetOrdinal("Subject");
            if (!reader.IsDBNull(iSubject))
            {
               submissionEmail.Subject = reader.GetString(iSubject);
            }
            
            int iSender = reader.GetOrdinal("Sender");
            if (!reader.IsDBNull(iSender))
            {
               submissionEmail.Sender = reader.GetString(iSender);
            }
            
            int iToAddress = reader.GetOrdinal("ToAddress");
            if (!reader.IsDBNull(iToAddress))
            {
               submissionEmail.ToAddress = reader.GetString(iToAddress);
            }
            
            int iCCAddresses = reader.GetOrdinal("CCAddresses");
            if (!reader.IsDBNull(iCCAddresses))
            {
               submissionEmail.CCAddresses = reader.GetString(iCCAddresses);
            }
            
            int iEmailBody = reader.GetOrdinal("EmailBody");
            if (!reader.IsDBNull(iEmailBody))
            {
        	   // The body is cast from the untyped value to byte[], which requires a binary
        	   // column; the DBNull test stops a null body from reaching the cast.
        	   submissionEmail.EmailBody = (byte[])reader.GetValue(iEmailBody);
            }
            
            int iAttachmentCount = reader.GetOrdinal("AttachmentCount");
            if (!reader.IsDBNull(iAttachmentCount))
            {
               submissionEmail.AttachmentCount = reader.GetInt32(iAttachmentCount);
            }
            
            int iPDFAttachmentCount = reader.GetOrdinal("PDFAttachmentCount");
            if (!reader.IsDBNull(iPDFAttachmentCount))
            {
               submissionEmail.PDFAttachmentCount = reader.GetInt32(iPDFAttachmentCount);
            }
            
            int iStatusID = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(iStatusID))
            {
               // StatusID and Flags are copied as raw integers with no interpretation.
               submissionEmail.StatusID = reader.GetInt32(iStatusID);
            }
            
            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
            {
               submissionEmail.Flags = reader.GetInt32(iFlags);
            }
            
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
            {
               submissionEmail.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
            {
               submissionEmail.CreatedBy = reader.GetString(iCreatedBy);
            }
            
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
            {
               submissionEmail.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
            {
               submissionEmail.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            
            
            // One new object per call; the reader stays on the same row for the caller to advance.
            return submissionEmail;
        }
    }
}
