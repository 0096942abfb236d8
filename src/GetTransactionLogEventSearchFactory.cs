/*
 * Builds a TransactionLogEvent from the current row of a search result set. It copies a column
 * named RCount as well as the eleven event columns that the other row factories read. Each column
 * is found by name and assigned only when it is not NULL. The reader must already be positioned on
 * a row, and this method never moves it.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class has the definition of the <see cref="GetTransactionLogEventSearchFactory"/> type.
    /// </summary>
    internal class GetTransactionLogEventSearchFactory :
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
            // One new entity per row; nothing is cached between calls.
            BusinessEntities.TransactionLogEvent transactionLogEvent = new BusinessEntities.TransactionLogEvent();
            int fieldIndex = 0;

            		// RCount is required: if the result set lacks it, GetOrdinal fails before any
            		// event column is read. That makes this factory fit only result sets that
            		// carry RCount on every row, unlike the GetAll factory, which never asks for
            		// it.
            		fieldIndex = reader.GetOrdinal("RCount");
            		// RCount is read with GetInt32, so it must come back as a 32-bit integer; a
            		// NULL leaves RCount at its default.
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.RCount = reader.GetInt32(fieldIndex);
            		fieldIndex = reader.GetOrdinal("TransactionLogEventID");
            		// From here on the lookups match the plain row factories column for column.
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.TransactionLogEventID = reader.GetInt64(fieldIndex);
            		fieldIndex = reader.GetOrdinal("BelongTo");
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
            		// OutCome must come back as a boolean column to suit GetBoolean.
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.OutCome = reader.GetBoolean(fieldIndex);
            		fieldIndex = reader.GetOrdinal("Flags");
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
            		fieldIndex = reader.GetOrdinal("LastUpdatedBy");
            		// Final column. The set read here must match what the search procedure
            		// returns, or GetOrdinal fails.
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.LastUpdatedBy = reader.GetString(fieldIndex);

            // Returned whether or not any column was non-NULL.
            return transactionLogEvent;
        }

        #endregion
    }
}
