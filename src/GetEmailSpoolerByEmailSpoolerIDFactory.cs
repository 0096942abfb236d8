/*
 * Creates one EmailSpooler from the reader's current row using the same column-by-column steps as
 * the get-all reader: find the column by name, skip it when it is NULL, and otherwise read it with
 * a typed getter. The reader must already be positioned on a row; this method neither advances nor
 * closes it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetEmailSpoolerByEmailSpoolerIDFactory : IDomainObjectFactory<EmailSpooler>
    {
        /// <summary>
        /// Reads nineteen named columns. If any is missing from the result set, GetOrdinal throws
        /// and the exception propagates, so a partly filled entity is never handed back.
        /// </summary>
        public EmailSpooler Construct(IDataReader reader)
        {
            // A NULL column leaves its property at the initial value. As a result, a NULL column
            // and a column that holds that same initial value produce the same entity.
            EmailSpooler entity = new EmailSpooler();
            int iBody = reader.GetOrdinal("Body");
            if ((reader.IsDBNull(iBody) == false))
            {
                entity.Body = reader.GetString(iBody);
            }
            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if ((reader.IsDBNull(iCreatedBy) == false))
            {
                entity.CreatedBy = reader.GetString(iCreatedBy);
            }
            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if ((reader.IsDBNull(iCreatedOn) == false))
            {
                entity.CreatedOn = reader.GetDateTime(iCreatedOn);
            }
            int iEmailSpoolerID = reader.GetOrdinal("EmailSpoolerID");
            if ((reader.IsDBNull(iEmailSpoolerID) == false))
            {
                // The ID is read as Int64, the same width the lookup command sends as its
                // emailSpoolerID parameter.
                entity.EmailSpoolerID = reader.GetInt64(iEmailSpoolerID);
            }
            int iFlags = reader.GetOrdinal("Flags");
            if ((reader.IsDBNull(iFlags) == false))
            {
                entity.Flags = reader.GetInt32(iFlags);
            }
            int iFromAddress = reader.GetOrdinal("FromAddress");
            if ((reader.IsDBNull(iFromAddress) == false))
            {
                entity.FromAddress = reader.GetString(iFromAddress);
            }
            int iIsSent = reader.GetOrdinal("IsSent");
            if ((reader.IsDBNull(iIsSent) == false))
            {
                // IsSent is read with GetBoolean, so the column must hold a boolean for the read
                // to succeed.
                entity.IsSent = reader.GetBoolean(iIsSent);
            }
            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if ((reader.IsDBNull(iLastUpdatedBy) == false))
            {
                entity.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
            }
            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if ((reader.IsDBNull(iLastUpdatedOn) == false))
            {
                entity.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            int iLocationID = reader.GetOrdinal("LocationID");
            if ((reader.IsDBNull(iLocationID) == false))
            {
                entity.LocationID = reader.GetInt32(iLocationID);
            }
            int iResponseMessage = reader.GetOrdinal("ResponseMessage");
            if ((reader.IsDBNull(iResponseMessage) == false))
            {
                entity.ResponseMessage = reader.GetString(iResponseMessage);
            }
            int iSentBy = reader.GetOrdinal("SentBy");
            if ((reader.IsDBNull(iSentBy) == false))
            {
                entity.SentBy = reader.GetString(iSentBy);
            }
            int iSentOn = reader.GetOrdinal("SentOn");
            if ((reader.IsDBNull(iSentOn) == false))
            {
                entity.SentOn = reader.GetDateTime(iSentOn);
            }
            int iSubject = reader.GetOrdinal("Subject");
            if ((reader.IsDBNull(iSubject) == false))
            {
                entity.Subject = reader.GetString(iSubject);
            }
            int iToAddress = reader.GetOrdinal("ToAddress");
            if ((reader.IsDBNull(iToAddress) == false))
            {
                entity.ToAddress = reader.GetString(iToAddress);
            }
            int iEmailAttachment = reader.GetOrdinal("EmailAttachment");
            if ((reader.IsDBNull(iEmailAttachment) == false))
            {
                entity.EmailAttachment = reader.GetString(iEmailAttachment);
            }
            int iBelongsTo = reader.GetOrdinal("BelongsTo");
            if ((reader.IsDBNull(iBelongsTo) == false))
            {
                entity.BelongsTo = reader.GetString(iBelongsTo);
            }
            int iCCAddress = reader.GetOrdinal("CCAddress");
            if ((reader.IsDBNull(iCCAddress) == false))
            {
                entity.CCAddress = reader.GetString(iCCAddress);
            }
            int iBCCAddress = reader.GetOrdinal("BCCAddress");
            if ((reader.IsDBNull(iBCCAddress) == false))
            {
                entity.BCCAddress = reader.GetString(iBCCAddress);
            }

            // The entity is returned as built; no property is checked for presence before
            // returning.
            return entity;
        }
    }
}
