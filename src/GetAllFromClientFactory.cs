/*
 * Turns the current row of a Client result set into a new Client; ClientRepository uses it for
 * GetAllFromClient and GetClientByDigestCodeSearch. Each column is found by name with GetOrdinal
 * and copied only when it is not DBNull, so a NULL column leaves the matching property as a new
 * Client has it. Construct reads a single row and never advances the reader; moving between rows
 * is left to the caller.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// To create an object from the fields in the IDataReader
	/// </summary>
	internal class GetAllFromClientFactory : IDomainObjectFactory<Client> {

	
		/// <summary>
		/// To construct a business entity from the IDataReader object which is from the database.
		/// </summary>
		/// <param name="reader">IDataReader</param>
		/// <returns>Client</returns>
		public Client Construct(IDataReader reader) {
			// A fresh Client is made for each row, so nothing carries over from earlier rows.
			Client client = new Client();
			// GetOrdinal throws when the column is missing. Every column named in this method must
			// therefore be in the result set of each procedure whose rows come here, even a column
			// that is always NULL.
			int active = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(active)) {
				// GetBoolean, GetInt32, GetString and GetDateTime each expect the column to hold
				// that type; they are not asked to convert it.
				client.Active = reader.GetBoolean(active);
			}
			int clientID = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(clientID)) {
				client.ClientID = reader.GetInt32(clientID);
			}
			int clientName = reader.GetOrdinal("ClientName");
			if (!reader.IsDBNull(clientName)) {
				client.ClientName = reader.GetString(clientName);
			}
			int clientZigNo = reader.GetOrdinal("ClientZigNo");
			if (!reader.IsDBNull(clientZigNo)) {
				client.ClientZigNo = reader.GetInt32(clientZigNo);
			}
			int createdBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdBy)) {
				client.CreatedBy = reader.GetString(createdBy);
			}
			int createdOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOn)) {
				client.CreatedOn = reader.GetDateTime(createdOn);
			}
			int flags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flags)) {
				client.Flags = reader.GetInt32(flags);
			}
			int lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedBy)) {
				client.LastUpdatedBy = reader.GetString(lastUpdatedBy);
			}
			int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOn)) {
				client.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
			}
			int locationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationID)) {
				client.LocationID = reader.GetInt32(locationID);
			}
			int splitSuffix = reader.GetOrdinal("SplitSuffix");
			if (!reader.IsDBNull(splitSuffix)) {
				client.SplitSuffix = reader.GetString(splitSuffix);
			}
			int makeSplitStandardCount = reader.GetOrdinal("MakeSplitStandardCount");
			if (!reader.IsDBNull(makeSplitStandardCount)) {
				client.MakeSplitStandardCount = reader.GetInt32(makeSplitStandardCount);
			}
			int includeSubJobPLog = reader.GetOrdinal("IncludeSubJobPLog");
			if (!reader.IsDBNull(includeSubJobPLog)) {
				client.IncludeSubJobPLog = reader.GetBoolean(includeSubJobPLog);
			}
			int sieveSpecification = reader.GetOrdinal("SieveSpecification");
			if (!reader.IsDBNull(sieveSpecification)) {
				client.SieveSpecification = reader.GetString(sieveSpecification);
			}
			// The CashClient column fills IsCashClient, and InvoiceMerge below fills
			// RequiresInvoiceMerge; for these two, the column and property names differ.
			int isCashClient = reader.GetOrdinal("CashClient");
			if (!reader.IsDBNull(isCashClient))
			{
				client.IsCashClient = reader.GetBoolean(isCashClient);
			}

			int invoiceMerge = reader.GetOrdinal("InvoiceMerge");
			if (!reader.IsDBNull(invoiceMerge))
			{
				client.RequiresInvoiceMerge = reader.GetBoolean(invoiceMerge);
			}

			int tat = reader.GetOrdinal("TAT");
			if (!reader.IsDBNull(tat))
			{
				client.TAT = reader.GetInt32(tat);
			}

			int shortName = reader.GetOrdinal("ShortName");
			if (!reader.IsDBNull(shortName)) {
				client.ShortName = reader.GetString(shortName);
			}
			int responsibleUnit = reader.GetOrdinal("ResponsibleUnit");
			if (!reader.IsDBNull(responsibleUnit)) {
				client.ResponsibleUnit = reader.GetString(responsibleUnit);
			}
			int taxCode = reader.GetOrdinal("TaxCode");
			if (!reader.IsDBNull(taxCode)) {
				client.TaxCode = reader.GetString(taxCode);
			}

			// Column order in the result set does not matter, since every read goes through the
			// ordinal found from the column name.
			int taxCode2 = reader.GetOrdinal("TaxCode2");
			if (!reader.IsDBNull(taxCode2))
			{
				client.TaxCode2 = reader.GetString(taxCode2);
			}

			int rating = reader.GetOrdinal("Rating");
			if (!reader.IsDBNull(rating))
			{
				client.Rating = reader.GetString(rating);
			}

			int statusID = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(statusID))
			{
				client.StatusID  = reader.GetInt32(statusID);
			}
			return client;
		}
	}
}
