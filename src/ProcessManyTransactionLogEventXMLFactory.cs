/*
 * Reads the current row of a data reader into a new TransactionLogEvent. It copies the same eleven
 * columns as the other row factories plus ActionRequired, which only this factory reads. Each
 * column is looked up by name and assigned only when it is not NULL, so NULL columns leave
 * constructor defaults in place. Construct does not call Read, so the caller must have positioned
 * the reader on a row first.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class has the definition of the <see cref="ProcessManyTransactionLogEventXMLFactory"/> type.
    /// </summary>
    internal class ProcessManyTransactionLogEventXMLFactory :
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
            // A separate instance is built for each row passed in.
            BusinessEntities.TransactionLogEvent transactionLogEvent = new BusinessEntities.TransactionLogEvent();
            int fieldIndex = 0;

            		// The ID column must be 64-bit to suit GetInt64, as in the other row
            		// factories.
            		fieldIndex = reader.GetOrdinal("TransactionLogEventID");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.TransactionLogEventID = reader.GetInt64(fieldIndex);
            		fieldIndex = reader.GetOrdinal("BelongTo");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.BelongTo = reader.GetString(fieldIndex);
            		fieldIndex = reader.GetOrdinal("RecordID");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.RecordID = reader.GetString(fieldIndex);
            		fieldIndex = reader.GetOrdinal("EventMessage");
            		// EventMessage is read here even though the search command has no matching
            		// filter parameter.
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.EventMessage = reader.GetString(fieldIndex);
            		fieldIndex = reader.GetOrdinal("LogLevel");
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.LogLevel = reader.GetString(fieldIndex);
            		fieldIndex = reader.GetOrdinal("OutCome");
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
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.LastUpdatedBy = reader.GetString(fieldIndex);
            		// ActionRequired is the only column beyond the common set. A result set
            		// without it makes GetOrdinal fail, so this factory cannot read rows that lack
            		// the column.
            		fieldIndex = reader.GetOrdinal("ActionRequired");
            		// ActionRequired is read as a string; a NULL leaves the property at its
            		// default.
            		if (!reader.IsDBNull(fieldIndex))
            			transactionLogEvent.ActionRequired = reader.GetString(fieldIndex);

            // The entity is returned with whichever of the twelve columns were non-NULL.
            return transactionLogEvent;
        }

        #endregion
    }
}
