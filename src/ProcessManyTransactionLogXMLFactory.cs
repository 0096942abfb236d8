/*
 * Builds one TransactionLog from the current row of a result set returned by the
 * ProcessManyTransactionLogXML stored procedure.
 * TransactionLogRepository.ProcessManyTransactionLogXML hands this factory, together with the XML
 * selection factory, to Find, which turns the procedure's result rows into TransactionLog objects.
 * Each column is looked up by name, checked for DBNull and read with a typed getter. A null column
 * leaves the matching property at the value a new TransactionLog gives it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// ProcessManyTransactionLogXMLFactory - For processing the XML string of Transaction Logs to TransactionLog table.
    /// </summary>
    internal class ProcessManyTransactionLogXMLFactory : IDomainObjectFactory<TransactionLog>
    {
        /// <summary>
        /// Constructs a transaction log from the current row of the data reader.
        /// </summary>
        /// <param name="reader">Data Reader.</param>
        /// <returns>Returns a transaction log object.</returns>
        public TransactionLog Construct(IDataReader reader)
        {
            // Starts from a fresh object, so any column that is DBNull keeps the default set by
            // TransactionLog's constructor rather than a value from an earlier row.
            TransactionLog transactionLog = new TransactionLog();

            // Every column named below must exist in the result set; GetOrdinal fails on an absent
            // column, so a procedure that drops a column breaks every row, not only that property.
            int TransactionLogIDOrdinal = reader.GetOrdinal("TransactionLogID");
            if (!reader.IsDBNull(TransactionLogIDOrdinal))
                transactionLog.TransactionLogID = reader.GetInt64(TransactionLogIDOrdinal);

            int BelongToOrdinal = reader.GetOrdinal("BelongTo");
            if (!reader.IsDBNull(BelongToOrdinal))
                transactionLog.BelongTo = reader.GetString(BelongToOrdinal);

            int RecordIDOrdinal = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(RecordIDOrdinal))
                transactionLog.RecordID = reader.GetString(RecordIDOrdinal);

            int SourceSystemNameOrdinal = reader.GetOrdinal("SourceSystemName");
            if (!reader.IsDBNull(SourceSystemNameOrdinal))
                transactionLog.SourceSystemName = reader.GetString(SourceSystemNameOrdinal);

            int ExternalTransactionIDOrdinal = reader.GetOrdinal("ExternalTransactionID");
            if (!reader.IsDBNull(ExternalTransactionIDOrdinal))
                transactionLog.ExternalTransactionID = reader.GetString(ExternalTransactionIDOrdinal);

            int DescriptionOrdinal = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(DescriptionOrdinal))
                transactionLog.Description = reader.GetString(DescriptionOrdinal);

            int TypeOrdinal = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(TypeOrdinal))
                transactionLog.Type = reader.GetString(TypeOrdinal);

            // Typed getters read the value without conversion, so the column types must agree:
            // StatusID and Flags are read as 32-bit, SentCount and DivisionID as 16-bit, and
            // TransactionLogID and SourceSystemID as 64-bit integers.
            int StatusIDOrdinal = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(StatusIDOrdinal))
                transactionLog.StatusID = reader.GetInt32(StatusIDOrdinal);

            int ErrorMessageOrdinal = reader.GetOrdinal("ErrorMessage");
            if (!reader.IsDBNull(ErrorMessageOrdinal))
                transactionLog.ErrorMessage = reader.GetString(ErrorMessageOrdinal);

            int SentDateOrdinal = reader.GetOrdinal("SentDate");
            if (!reader.IsDBNull(SentDateOrdinal))
                transactionLog.SentDate = reader.GetDateTime(SentDateOrdinal);

            int SentCountOrdinal = reader.GetOrdinal("SentCount");
            if (!reader.IsDBNull(SentCountOrdinal))
                transactionLog.SentCount = reader.GetInt16(SentCountOrdinal);

            int ConfirmedDateOrdinal = reader.GetOrdinal("ConfirmedDate");
            if (!reader.IsDBNull(ConfirmedDateOrdinal))
                transactionLog.ConfirmedDate = reader.GetDateTime(ConfirmedDateOrdinal);

            int DivisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(DivisionIDOrdinal))
                transactionLog.DivisionID = reader.GetInt16(DivisionIDOrdinal);

            int MessageFormatOrdinal = reader.GetOrdinal("MessageFormat");
            if (!reader.IsDBNull(MessageFormatOrdinal))
                transactionLog.MessageFormat = reader.GetString(MessageFormatOrdinal);

            // Message is read here although the search identity has no Message criterion; the
            // insert factory likewise sends it as a parameter.
            int MessageOrdinal = reader.GetOrdinal("Message");
            if (!reader.IsDBNull(MessageOrdinal))
                transactionLog.Message = reader.GetString(MessageOrdinal);

            int ProcessedOnOrdinal = reader.GetOrdinal("ProcessedOn");
            if (!reader.IsDBNull(ProcessedOnOrdinal))
                transactionLog.ProcessedOn = reader.GetDateTime(ProcessedOnOrdinal);

            int ProcessedByOrdinal = reader.GetOrdinal("ProcessedBy");
            if (!reader.IsDBNull(ProcessedByOrdinal))
                transactionLog.ProcessedBy = reader.GetString(ProcessedByOrdinal);

            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsOrdinal))
                transactionLog.Flags = reader.GetInt32(FlagsOrdinal);

            // The audit columns (CreatedOn/By, LastUpdatedOn/By) are copied straight from the row;
            // any values the procedure sets for them are what the caller sees.
            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnOrdinal))
                transactionLog.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);

            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByOrdinal))
                transactionLog.CreatedBy = reader.GetString(CreatedByOrdinal);

            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnOrdinal))
                transactionLog.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);

            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByOrdinal))
                transactionLog.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);

            int SourceSystemIDOrdinal = reader.GetOrdinal("SourceSystemID");
            if (!reader.IsDBNull(SourceSystemIDOrdinal))
                transactionLog.SourceSystemID = reader.GetInt64(SourceSystemIDOrdinal);

            // ActionRequired is read as a string; the insert factory sends no parameter for it, so
            // on this path its value comes only from the procedure's result.
            int ActionRequiredOrdinal = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ActionRequiredOrdinal))
                transactionLog.ActionRequired = reader.GetString(ActionRequiredOrdinal);

            // The object is returned even when every column was null; an all-default
            // TransactionLog is a valid result of this method.
            return transactionLog;
        }
    }
}
