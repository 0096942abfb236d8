/*
 * Turns the current row of a data reader into a new SubmissionEmail, one column at a time. For
 * each column the name is resolved to an ordinal and the value is tested for DBNull. Only a
 * non-null value is read, using the getter that matches the property's type, so a null column
 * leaves that property as the new object set it. The reader must already be positioned on a row,
 * because Construct never calls Read. The result set must contain every column named here, since
 * GetOrdinal throws for a name it cannot find.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromSubmissionEmailFactory : IDomainObjectFactory<SubmissionEmail>
    {
        /// <summary>
        /// Called once per row; it reads only the current row and leaves moving the reader forward
        /// to its caller.
        /// </summary>
        public SubmissionEmail Construct(IDataReader reader)
        {
            SubmissionEmail submissionEmail = new SubmissionEmail();
            
            int iSubmissionEmailID = reader.GetOrdinal("SubmissionEmailID");
            // Skipping DBNull matters: typed getters such as GetInt32 throw on a null column
            // rather than returning a default.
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
        	   // The body is read as an untyped value and cast, so the column must hold binary
        	   // data; any other column type fails the byte[] cast at run time.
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
            
            
            // A fresh object is built and returned on every call; nothing is cached or shared
            // between rows.
            return submissionEmail;
        }
    }
}
