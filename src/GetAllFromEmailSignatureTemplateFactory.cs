/*
 * Builds one EmailSignatureTemplate from the current row of a data reader, for the query that
 * lists every template. Each column is looked up by name and checked for database null. It is read
 * with a typed getter only when it holds a value, so null columns leave the entity's defaults in
 * place. The reader must already be positioned on a row; advancing it is the caller's job.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Responsible for constructing the concrete objects based on the data retrieved from the database.
    /// </summary>
    internal class GetAllFromEmailSignatureTemplateFactory : IDomainObjectFactory<EmailSignatureTemplate>
    {
        #region IDomainObjectFactory<EmailSignatureTemplate> Members

        public EmailSignatureTemplate Construct(IDataReader reader)
        {
            EmailSignatureTemplate emailSignatureTemplate = new EmailSignatureTemplate();
            // GetOrdinal throws IndexOutOfRangeException if the result set lacks the named column,
            // so the procedure's result must include all eleven columns read here.
            Int32 emailSignatureTemplateIDField = reader.GetOrdinal("EmailSignatureTemplateID");
            if (!reader.IsDBNull(emailSignatureTemplateIDField))
            {
                emailSignatureTemplate.EmailSignatureTemplateID = reader.GetInt32(emailSignatureTemplateIDField);
            }

            Int32 signatureNameField = reader.GetOrdinal("SignatureName");
            if (!reader.IsDBNull(signatureNameField))
            {
                emailSignatureTemplate.SignatureName = reader.GetString(signatureNameField);
            }

            Int32 signatureBodyField = reader.GetOrdinal("SignatureBody");
            if (!reader.IsDBNull(signatureBodyField))
            {
                emailSignatureTemplate.SignatureBody = reader.GetString(signatureBodyField);
            }

            Int32 divisionIDField = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDField))
            {
                // GetInt16 does not convert, so the column must be a 16-bit integer; a wider
                // integer type makes the read throw InvalidCastException.
                emailSignatureTemplate.DivisionID = reader.GetInt16(divisionIDField);
            }

            Int32 belongToField = reader.GetOrdinal("BelongTo");
            if (!reader.IsDBNull(belongToField))
            {
                emailSignatureTemplate.BelongTo = reader.GetString(belongToField);
            }

            Int32 recordIDField = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(recordIDField))
            {
                // RecordID is read as text, matching the string parameter the insert and update
                // factories send.
                emailSignatureTemplate.RecordID = reader.GetString(recordIDField);
            }

            Int32 flagsField = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsField))
            {
                // Flags is read as a 32-bit integer, the same DbType.Int32 used when it is
                // written.
                emailSignatureTemplate.Flags = reader.GetInt32(flagsField);
            }

            Int32 createdOnField = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnField))
            {
                emailSignatureTemplate.CreatedOn = reader.GetDateTime(createdOnField);
            }

            Int32 createdByField = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByField))
            {
                emailSignatureTemplate.CreatedBy = reader.GetString(createdByField);
            }

            Int32 lastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnField))
            {
                emailSignatureTemplate.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnField);
            }

            Int32 lastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByField))
            {
                emailSignatureTemplate.LastUpdatedBy = reader.GetString(lastUpdatedByField);
            }

            // Columns that were null are left at whatever the EmailSignatureTemplate constructor
            // set.
            return emailSignatureTemplate;
        }

        #endregion
    }
}
