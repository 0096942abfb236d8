/*
 * Turns the current row of a GetAllFromTransactionLog result set into a TransactionLog entity
 * through the IDomainObjectFactory<TransactionLog> contract. Construct creates an empty entity and
 * then handles each of the 23 columns the same way. It finds the column's position by name, skips
 * it when the value is DBNull, and otherwise copies it with the typed getter that matches the
 * property. It reads only the row the reader is already on and never calls Read, so moving through
 * the rows is up to the caller.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is used to construct the TransactionLog objects returned by the GetAllFromTransactionLog procedure.
	/// </summary>
	internal class GetAllFromTransactionLogFactory : IDomainObjectFactory<TransactionLog>
	{
		/// <summary>
		/// This method is used to construct a TransactionLog.
		/// </summary>
		/// <param name="reader">The reader object is used to read data from fetched sql records and apply on respective fields of TransactionLog</param>
		///<returns>TransactionLog</returns>

		public TransactionLog Construct(IDataReader reader)
		{
		 
			// Starting from a new entity means any column that is NULL leaves the matching
			// property at whatever value TransactionLog gives it on construction.
			TransactionLog transactionLog=new TransactionLog();

			// Columns are found by name, not by a fixed position, so the procedure may return them
			// in any order. A missing column makes GetOrdinal throw rather than yield a silent
			// default.
			var transactionLogIDIndex = reader.GetOrdinal("TransactionLogID");
			// The IsDBNull check has to come before the typed getter, because the getters throw on
			// a NULL value instead of returning a default.
			if (!reader.IsDBNull(transactionLogIDIndex))
			{
			    transactionLog.TransactionLogID = reader.GetInt64(transactionLogIDIndex);
			}
			var belongToIndex = reader.GetOrdinal("BelongTo");
			if (!reader.IsDBNull(belongToIndex))
			{
			    transactionLog.BelongTo = reader.GetString(belongToIndex);
			}
			var recordIDIndex = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDIndex))
			{
			    transactionLog.RecordID = reader.GetString(recordIDIndex);
			}
			var sourceSystemNameIndex = reader.GetOrdinal("SourceSystemName");
			if (!reader.IsDBNull(sourceSystemNameIndex))
			{
			    transactionLog.SourceSystemName = reader.GetString(sourceSystemNameIndex);
			}
			var externalTransactionIDIndex = reader.GetOrdinal("ExternalTransactionID");
			if (!reader.IsDBNull(externalTransactionIDIndex))
			{
			    transactionLog.ExternalTransactionID = reader.GetString(externalTransactionIDIndex);
			}
			var descriptionIndex = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(descriptionIndex))
			{
			    transactionLog.Description = reader.GetString(descriptionIndex);
			}
			var typeIndex = reader.GetOrdinal("Type");
			if (!reader.IsDBNull(typeIndex))
			{
			    transactionLog.Type = reader.GetString(typeIndex);
			}
			var statusIDIndex = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(statusIDIndex))
			{
			    // The getter must match the column's stored type, since for SqlDataReader the
			    // typed getters do not convert between integer sizes. StatusID is read as 32-bit,
			    // SentCount and DivisionID as 16-bit, and the identifiers as 64-bit, so a column
			    // type change in the procedure needs the getter changed here too.
			    transactionLog.StatusID = reader.GetInt32(statusIDIndex);
			}
			var errorMessageIndex = reader.GetOrdinal("ErrorMessage");
			if (!reader.IsDBNull(errorMessageIndex))
			{
			    transactionLog.ErrorMessage = reader.GetString(errorMessageIndex);
			}
			var sentDateIndex = reader.GetOrdinal("SentDate");
			if (!reader.IsDBNull(sentDateIndex))
			{
			    transactionLog.SentDate = reader.GetDateTime(sentDateIndex);
			}
			var sentCountIndex = reader.GetOrdinal("SentCount");
			if (!reader.IsDBNull(sentCountIndex))
			{
			    transactionLog.SentCount = reader.GetInt16(sentCountIndex);
			}
			var confirmedDateIndex = reader.GetOrdinal("ConfirmedDate");
			if (!reader.IsDBNull(confirmedDateIndex))
			{
			    transactionLog.ConfirmedDate = reader.GetDateTime(confirmedDateIndex);
			}
			var divisionIDIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDIndex))
			{
			    transactionLog.DivisionID = reader.GetInt16(divisionIDIndex);
			}
			var messageFormatIndex = reader.GetOrdinal("MessageFormat");
			if (!reader.IsDBNull(messageFormatIndex))
			{
			    transactionLog.MessageFormat = reader.GetString(messageFormatIndex);
			}
			var messageIndex = reader.GetOrdinal("Message");
			if (!reader.IsDBNull(messageIndex))
			{
			    transactionLog.Message = reader.GetString(messageIndex);
			}
			var processedOnIndex = reader.GetOrdinal("ProcessedOn");
			if (!reader.IsDBNull(processedOnIndex))
			{
			    transactionLog.ProcessedOn = reader.GetDateTime(processedOnIndex);
			}
			var processedByIndex = reader.GetOrdinal("ProcessedBy");
			if (!reader.IsDBNull(processedByIndex))
			{
			    transactionLog.ProcessedBy = reader.GetString(processedByIndex);
			}
			var flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex))
			{
			    transactionLog.Flags = reader.GetInt32(flagsIndex);
			}
			var createdOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnIndex))
			{
			    transactionLog.CreatedOn = reader.GetDateTime(createdOnIndex);
			}
			var createdByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByIndex))
			{
			    transactionLog.CreatedBy = reader.GetString(createdByIndex);
			}
			var lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnIndex))
			{
			    transactionLog.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			}
			var lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByIndex))
			{
			    transactionLog.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			}
			var sourceSystemIDIndex = reader.GetOrdinal("SourceSystemID");
			if (!reader.IsDBNull(sourceSystemIDIndex))
			{
			    // SourceSystemID is read as a 64-bit value, separately from the SourceSystemName
			    // string read earlier, so one can be set while the other stays unset.
			    transactionLog.SourceSystemID = reader.GetInt64(sourceSystemIDIndex);
			}
			// Returned whether or not any column held a value, so a row of all NULLs yields an
			// entity with only its initial values.
			return transactionLog;
		}
	}
}
