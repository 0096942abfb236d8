/*
 * Builds a TransactionLog from the current row of a search result the same way the
 * GetAllFromTransactionLog factory does, but reads an extra RCount column first. For each of the
 * 24 columns, Construct finds the ordinal by name, skips DBNull values, and copies the rest with
 * the getter that matches the property's type. NULL columns stay at the entity's initial values.
 * It reads only the row already under the reader and never advances it, and a result set without
 * an RCount column makes GetOrdinal throw.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is used to construct the TransactionLog object from the database.
	/// </summary>
	internal class GetTransactionLogSearchFactory : IDomainObjectFactory<TransactionLog>
	{
		/// <summary>
		/// This method is used to construct a TransactionLog.
		/// </summary>
		/// <param name="reader">The reader object is used to read data from fetched sql record</param>
		/// <returns>TransactionLog</returns>
		public TransactionLog Construct(IDataReader reader)
		{
			TransactionLog obj = new TransactionLog();
			// RCount is stored on the entity alongside the log fields, so every row the search
			// returns must include it. The GetAll and by-ID factories never read it and leave it
			// untouched.
			var rCountIndex = reader.GetOrdinal("RCount");
			// Checking IsDBNull first matters because the typed getters throw on NULL. RCount is
			// read with GetInt32, so the column has to come back as a 32-bit integer.
			if (!reader.IsDBNull(rCountIndex))
			{
			    obj.RCount = reader.GetInt32(rCountIndex);
			}

			var transactionLogIDIndex = reader.GetOrdinal("TransactionLogID");
			if (!reader.IsDBNull(transactionLogIDIndex))
			{
			    // Each getter here must agree with the column type the procedure returns.
			    // TransactionLogID uses GetInt64, StatusID and Flags use GetInt32, and SentCount
			    // and DivisionID use GetInt16.
			    obj.TransactionLogID = reader.GetInt64(transactionLogIDIndex);
			}
			var belongToIndex = reader.GetOrdinal("BelongTo");
			if (!reader.IsDBNull(belongToIndex))
			{
			    obj.BelongTo = reader.GetString(belongToIndex);
			}
			var recordIDIndex = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDIndex))
			{
			    obj.RecordID = reader.GetString(recordIDIndex);
			}
			var sourceSystemNameIndex = reader.GetOrdinal("SourceSystemName");
			if (!reader.IsDBNull(sourceSystemNameIndex))
			{
			    obj.SourceSystemName = reader.GetString(sourceSystemNameIndex);
			}
			var externalTransactionIDIndex = reader.GetOrdinal("ExternalTransactionID");
			if (!reader.IsDBNull(externalTransactionIDIndex))
			{
			    obj.ExternalTransactionID = reader.GetString(externalTransactionIDIndex);
			}
			var descriptionIndex = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(descriptionIndex))
			{
			    obj.Description = reader.GetString(descriptionIndex);
			}
			var typeIndex = reader.GetOrdinal("Type");
			if (!reader.IsDBNull(typeIndex))
			{
			    obj.Type = reader.GetString(typeIndex);
			}
			var statusIDIndex = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(statusIDIndex))
			{
			    obj.StatusID = reader.GetInt32(statusIDIndex);
			}
			var errorMessageIndex = reader.GetOrdinal("ErrorMessage");
			if (!reader.IsDBNull(errorMessageIndex))
			{
			    obj.ErrorMessage = reader.GetString(errorMessageIndex);
			}
			var sentDateIndex = reader.GetOrdinal("SentDate");
			if (!reader.IsDBNull(sentDateIndex))
			{
			    obj.SentDate = reader.GetDateTime(sentDateIndex);
			}
			var sentCountIndex = reader.GetOrdinal("SentCount");
			if (!reader.IsDBNull(sentCountIndex))
			{
			    // SentCount is read as a 16-bit value, so on SqlDataReader a column returned as a
			    // 32-bit int fails here rather than being narrowed.
			    obj.SentCount = reader.GetInt16(sentCountIndex);
			}
			var confirmedDateIndex = reader.GetOrdinal("ConfirmedDate");
			if (!reader.IsDBNull(confirmedDateIndex))
			{
			    obj.ConfirmedDate = reader.GetDateTime(confirmedDateIndex);
			}
			var divisionIDIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDIndex))
			{
			    obj.DivisionID = reader.GetInt16(divisionIDIndex);
			}
			var messageFormatIndex = reader.GetOrdinal("MessageFormat");
			if (!reader.IsDBNull(messageFormatIndex))
			{
			    obj.MessageFormat = reader.GetString(messageFormatIndex);
			}
			var messageIndex = reader.GetOrdinal("Message");
			if (!reader.IsDBNull(messageIndex))
			{
			    obj.Message = reader.GetString(messageIndex);
			}
			var processedOnIndex = reader.GetOrdinal("ProcessedOn");
			if (!reader.IsDBNull(processedOnIndex))
			{
			    obj.ProcessedOn = reader.GetDateTime(processedOnIndex);
			}
			var processedByIndex = reader.GetOrdinal("ProcessedBy");
			if (!reader.IsDBNull(processedByIndex))
			{
			    obj.ProcessedBy = reader.GetString(processedByIndex);
			}
			var flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex))
			{
			    // Flags is copied as a raw 32-bit integer, and none of its bits are interpreted
			    // here.
			    obj.Flags = reader.GetInt32(flagsIndex);
			}
			var createdOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnIndex))
			{
			    obj.CreatedOn = reader.GetDateTime(createdOnIndex);
			}
			var createdByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByIndex))
			{
			    obj.CreatedBy = reader.GetString(createdByIndex);
			}
			var lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnIndex))
			{
			    obj.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			}
			var lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByIndex))
			{
			    obj.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			}
			var sourceSystemIDIndex = reader.GetOrdinal("SourceSystemID");
			if (!reader.IsDBNull(sourceSystemIDIndex))
			{
			    obj.SourceSystemID = reader.GetInt64(sourceSystemIDIndex);
			}
			// The entity is returned whether or not any field held a value.
			return obj;
		}
	}
}
