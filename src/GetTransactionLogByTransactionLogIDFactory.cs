/*
 * Builds one TransactionLog from the current row of the GetTransactionLogByTransactionLogID result
 * through the IDomainObjectFactory<TransactionLog> contract. TransactionLogID is read with an
 * explicit ordinal lookup and DBNull check. Each of the other 22 columns is read by name through
 * the GetDataValue reader extension, using its property's nullable or reference type. Because
 * columns are looked up by name, their order in the result set does not matter.
 */
using Bravenor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is used to construct a single TransactionLog
	/// </summary>
	internal sealed class GetTransactionLogByTransactionLogIDFactory : IDomainObjectFactory<TransactionLog>
	{
		/// <summary>
		/// This method is used to construct a TransactionLog.
		/// </summary>
		/// <param name="reader">The reader object is used to read data from fetched sql record and apply on respective fields of TransactionLog</param>
		/// <returns>TransactionLog</returns>
		public TransactionLog Construct(IDataReader reader)
		{
			TransactionLog transactionLog=new TransactionLog();
			var transactionLogIDIndex = reader.GetOrdinal("TransactionLogID");
			// The identifier takes the check-then-GetInt64 path, so a NULL here leaves
			// TransactionLogID at its initial value and the typed getter is never called.
			if (!reader.IsDBNull(transactionLogIDIndex))
			{
			    transactionLog.TransactionLogID = reader.GetInt64(transactionLogIDIndex);
			}

			transactionLog.BelongTo = reader.GetDataValue<string>("BelongTo");
			transactionLog.RecordID = reader.GetDataValue<string>("RecordID");
			transactionLog.SourceSystemName = reader.GetDataValue<string>("SourceSystemName");
			transactionLog.ExternalTransactionID = reader.GetDataValue<string>("ExternalTransactionID");
			transactionLog.Description = reader.GetDataValue<string>("Description");
			transactionLog.Type = reader.GetDataValue<string>("Type");
			// Each type argument has to be assignable to its property. Value fields such as
			// StatusID, SentCount and SourceSystemID are requested as int?, short? and long?, and
			// text fields as string, so changing a property's type means changing the argument
			// here.
			transactionLog.StatusID = reader.GetDataValue<int?>("StatusID");
			transactionLog.ErrorMessage = reader.GetDataValue<string>("ErrorMessage");
			transactionLog.SentDate = reader.GetDataValue<System.DateTime?>("SentDate");
			transactionLog.SentCount = reader.GetDataValue<short?>("SentCount");
			transactionLog.ConfirmedDate = reader.GetDataValue<System.DateTime?>("ConfirmedDate");
			transactionLog.DivisionID = reader.GetDataValue<short?>("DivisionID");
			transactionLog.MessageFormat = reader.GetDataValue<string>("MessageFormat");
			transactionLog.Message = reader.GetDataValue<string>("Message");
			transactionLog.ProcessedOn = reader.GetDataValue<System.DateTime?>("ProcessedOn");
			transactionLog.ProcessedBy = reader.GetDataValue<string>("ProcessedBy");
			transactionLog.Flags = reader.GetDataValue<int?>("Flags");
			transactionLog.CreatedOn = reader.GetDataValue<System.DateTime?>("CreatedOn");
			transactionLog.CreatedBy = reader.GetDataValue<string>("CreatedBy");
			transactionLog.LastUpdatedOn = reader.GetDataValue<System.DateTime?>("LastUpdatedOn");
			transactionLog.LastUpdatedBy = reader.GetDataValue<string>("LastUpdatedBy");
			transactionLog.SourceSystemID = reader.GetDataValue<long?>("SourceSystemID");
			return transactionLog;
		}
	}
}
