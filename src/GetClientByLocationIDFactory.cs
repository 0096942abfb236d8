/*
 * Builds a Client from the current row returned for ClientRepository.GetClientByLocationID. Each
 * column name is turned into an ordinal and checked for DBNull; when a value is present, the
 * getter for its type reads it into the matching property. NULL columns leave the property as a
 * new Client has it. The method touches only the row the caller has positioned the reader on.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// To create an object from the fields in the IDataReader
	/// </summary>
	internal sealed class GetClientByLocationIDFactory : IDomainObjectFactory<Client>
	{
		/// <summary>
		/// To construct a business entity from the IDataReader object which is from the database.
		/// </summary>
		/// <param name="reader">IDataReader</param>
		/// <returns>Client</returns>
		public Client Construct(IDataReader reader)
		{
			// A new Client is made per call, so values from a previous row never leak into this
			// one.
			Client client = new Client();

			// GetOrdinal resolves the column by name, so the procedure may return columns in any
			// order, but it must return each one named here; a missing name makes GetOrdinal
			// throw.
			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				// GetBoolean expects a bit column. A NULL is skipped by the check above, so Active
				// keeps the new Client's value rather than becoming false.
				client.Active = reader.GetBoolean(activeOrdinal);
			}
			int clientIDOrdinal = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(clientIDOrdinal))
			{
				client.ClientID = reader.GetInt32(clientIDOrdinal);
			}
			int clientNameOrdinal = reader.GetOrdinal("ClientName");
			if (!reader.IsDBNull(clientNameOrdinal))
			{
				client.ClientName = reader.GetString(clientNameOrdinal);
			}
			int clientZigNoOrdinal = reader.GetOrdinal("ClientZigNo");
			if (!reader.IsDBNull(clientZigNoOrdinal))
			{
				client.ClientZigNo = reader.GetInt32(clientZigNoOrdinal);
			}
			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				client.Flags = reader.GetInt32(flagsOrdinal);
			}
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				client.LocationID = reader.GetInt32(locationIDOrdinal);
			}
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				// CreatedOn and LastUpdatedOn are read with GetDateTime, the counterpart of the
				// DbType.DateTime parameters in ClientUpdateFactory.
				client.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				client.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				client.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				client.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int splitSuffixOrdinal = reader.GetOrdinal("SplitSuffix");
			if (!reader.IsDBNull(splitSuffixOrdinal))
			{
				client.SplitSuffix = reader.GetString(splitSuffixOrdinal);
			}
			int makeSplitStandardCountOrdinal = reader.GetOrdinal("MakeSplitStandardCount");
			if (!reader.IsDBNull(makeSplitStandardCountOrdinal))
			{
				client.MakeSplitStandardCount = reader.GetInt32(makeSplitStandardCountOrdinal);
			}
			int includeSubJobPLogOrdinal = reader.GetOrdinal("IncludeSubJobPLog");
			if (!reader.IsDBNull(includeSubJobPLogOrdinal))
			{
				client.IncludeSubJobPLog = reader.GetBoolean(includeSubJobPLogOrdinal);
			}
			int sieveSpecificationOrdinal = reader.GetOrdinal("SieveSpecification");
			if (!reader.IsDBNull(sieveSpecificationOrdinal))
			{
				client.SieveSpecification = reader.GetString(sieveSpecificationOrdinal);
			}
			// Here the column is CashClient but the property is IsCashClient; likewise,
			// InvoiceMerge feeds RequiresInvoiceMerge.
			int cashClientOrdinal = reader.GetOrdinal("CashClient");
			if (!reader.IsDBNull(cashClientOrdinal))
			{
				client.IsCashClient = reader.GetBoolean(cashClientOrdinal);
			}
			int invoiceMergeOrdinal = reader.GetOrdinal("InvoiceMerge");
			if (!reader.IsDBNull(invoiceMergeOrdinal))
			{
				client.RequiresInvoiceMerge = reader.GetBoolean(invoiceMergeOrdinal);
			}
			// TAT is read as Int32; a column of another type would make GetInt32 fail instead of
			// converting.
			int tatOrdinal = reader.GetOrdinal("TAT");
			if (!reader.IsDBNull(tatOrdinal))
			{
				client.TAT = reader.GetInt32(tatOrdinal);
			}
			int shortNameOrdinal = reader.GetOrdinal("ShortName");
			if (!reader.IsDBNull(shortNameOrdinal))
			{
				client.ShortName = reader.GetString(shortNameOrdinal);
			}
			int responsibleUnitOrdinal = reader.GetOrdinal("ResponsibleUnit");
			if (!reader.IsDBNull(responsibleUnitOrdinal))
			{
				client.ResponsibleUnit = reader.GetString(responsibleUnitOrdinal);
			}
			int taxCodeOrdinal = reader.GetOrdinal("TaxCode");
			if (!reader.IsDBNull(taxCodeOrdinal))
			{
				client.TaxCode = reader.GetString(taxCodeOrdinal);
			}
			// TaxCode2 and Rating are read as strings; StatusID below is an Int32.
			int taxCode2Ordinal = reader.GetOrdinal("TaxCode2");
			if (!reader.IsDBNull(taxCode2Ordinal))
			{
				client.TaxCode2 = reader.GetString(taxCode2Ordinal);
			}
			int ratingOrdinal = reader.GetOrdinal("Rating");
			if (!reader.IsDBNull(ratingOrdinal))
			{
				client.Rating = reader.GetString(ratingOrdinal);
			}
			int statusIDOrdinal = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(statusIDOrdinal))
			{
				client.StatusID = reader.GetInt32(statusIDOrdinal);
			}

			// Properties whose columns were NULL keep their default values in the returned Client.
			return client;
		}
	}
}
