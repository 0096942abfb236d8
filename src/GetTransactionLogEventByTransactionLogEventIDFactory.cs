/*
 * Maps the current row of a data reader to a new TransactionLogEvent, reading the same eleven
 * columns, in the same order and with the same getters, as the GetAll row factory. Each column is
 * located by name and copied only when it is not NULL, so a NULL leaves that property at its
 * constructor value. The reader must already be on a row; nothing here advances or closes it.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class has the definition of the <see cref="GetTransactionLogEventByTransactionLogEventIDFactory"/> type.
    /// </summary>
    internal sealed class GetTransactionLogEventByTransactionLogEventIDFactory :
        IDomainObjectFactory<BusinessEntities.TransactionLogEvent>
    { 
        #region IDomainObjectFactory<BusinessEntities.TransactionLogEvent> Members

        /// <summary>
        /// Returns a <see cref="BusinessEntities.TransactionLogEvent"/> by constructing
        /// it from an <see cref="IDataReader"/>.
        /// </summary>
        /// <param name="reader">
        /// Database reader from which the business entity
        /// would be constructed.
        /// </param>
        /// <returns>
        /// A <see cref="BusinessEntities.TransactionLogEvent"/> containing data from the database.
        /// </returns>
        public BusinessEntities.TransactionLogEvent Construct(IDataReader reader)
        {
            // Created fresh per call and handed to the caller, which owns the instance from then
            // on.
            BusinessEntities.TransactionLogEvent transactionLogEvent = new BusinessEntities.TransactionLogEvent();
            // Holds the ordinal of whichever column is being read; overwritten before each use.
            int fieldIndex = 0;

            		// The identifier is read with GetInt64, so the column must be 64-bit. The
            		// matching selection factory likewise passes the ID as DbType.Int64.
            		fieldIndex = reader.GetOrdinal("TransactionLogEventID");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.TransactionLogEventID = reader.GetInt64(fieldIndex);
            		fieldIndex = reader.GetOrdinal("BelongTo");
            		// A NULL string column keeps the property's default instead of turning into an
            		// empty string.
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.BelongTo = reader.GetString(fieldIndex);
            		fieldIndex = reader.GetOrdinal("RecordID");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.RecordID = reader.GetString(fieldIndex);
            		fieldIndex = reader.GetOrdinal("EventMessage");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.EventMessage = reader.GetString(fieldIndex);
            		fieldIndex = reader.GetOrdinal("LogLevel");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.LogLevel = reader.GetString(fieldIndex);
            		fieldIndex = reader.GetOrdinal("OutCome");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.OutCome = reader.GetBoolean(fieldIndex);
            		fieldIndex = reader.GetOrdinal("Flags");
            		// Flags is read as a 32-bit integer; a wider column type would not match
            		// GetInt32.
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.Flags = reader.GetInt32(fieldIndex);
            		fieldIndex = reader.GetOrdinal("CreatedOn");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.CreatedOn = reader.GetDateTime(fieldIndex);
            		fieldIndex = reader.GetOrdinal("CreatedBy");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.CreatedBy = reader.GetString(fieldIndex);
            		fieldIndex = reader.GetOrdinal("LastUpdatedOn");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.LastUpdatedOn = reader.GetDateTime(fieldIndex);
            		// Last column read. Adding a column means adding another lookup, NULL check
            		// and assignment triple like those above.
            		fieldIndex = reader.GetOrdinal("LastUpdatedBy");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.LastUpdatedBy = reader.GetString(fieldIndex);

            // The result may hold only defaults if every column was NULL.
            return transactionLogEvent;
        }

        #endregion
    }
}
