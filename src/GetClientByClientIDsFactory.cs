/*
 * Builds one Client from the row a data reader is currently positioned on. It copies twenty-three
 * named columns into the matching properties and neither advances nor closes the reader. Every
 * column is looked up by name, so the result set must contain all of them even when their values
 * are NULL; a missing column makes GetOrdinal throw. A NULL value is skipped, leaving that
 * property as the new Client was constructed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetClientByClientIDsFactory : IDomainObjectFactory<Client>
	{
		public Client Construct(IDataReader reader)
		{
			Client client = new Client();

			// Each block resolves the column's ordinal first and reads only when the value is not
			// NULL, because the typed getters cannot return a NULL.
			int activeIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeIndex))
				client.Active = reader.GetBoolean(activeIndex);

			int clientIDIndex = reader.GetOrdinal("ClientID");
			if (!reader.IsDBNull(clientIDIndex))
				client.ClientID = reader.GetInt32(clientIDIndex);

			int clientNameIndex = reader.GetOrdinal("ClientName");
			if (!reader.IsDBNull(clientNameIndex))
				client.ClientName = reader.GetString(clientNameIndex);

			// The typed getter must match the column's database type. GetInt32 on, say, a bigint
			// or varchar column throws InvalidCastException instead of converting.
			int clientZigNoIndex = reader.GetOrdinal("ClientZigNo");
			if (!reader.IsDBNull(clientZigNoIndex))
				client.ClientZigNo = reader.GetInt32(clientZigNoIndex);

			int flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex))
				client.Flags = reader.GetInt32(flagsIndex);

			int locationIDIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDIndex))
				client.LocationID = reader.GetInt32(locationIDIndex);

			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnIndex))
				client.CreatedOn = reader.GetDateTime(createdOnIndex);

			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByIndex))
				client.CreatedBy = reader.GetString(createdByIndex);

			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnIndex))
				client.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);

			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByIndex))
				client.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

			int splitSuffixIndex = reader.GetOrdinal("SplitSuffix");
			if (!reader.IsDBNull(splitSuffixIndex))
				client.SplitSuffix = reader.GetString(splitSuffixIndex);
      
			int makeSplitStandardCountIndex = reader.GetOrdinal("MakeSplitStandardCount");
			if (!reader.IsDBNull(makeSplitStandardCountIndex))
				client.MakeSplitStandardCount = reader.GetInt32(makeSplitStandardCountIndex);
      
			int includeSubJobPLogIndex = reader.GetOrdinal("IncludeSubJobPLog");
			if (!reader.IsDBNull(includeSubJobPLogIndex))
				client.IncludeSubJobPLog = reader.GetBoolean(includeSubJobPLogIndex);
      
			int sieveSpecificationIndex = reader.GetOrdinal("SieveSpecification");
			if (!reader.IsDBNull(sieveSpecificationIndex))
				client.SieveSpecification = reader.GetString(sieveSpecificationIndex);
      
			// Column and property names differ here: CashClient fills IsCashClient, and
			// InvoiceMerge fills RequiresInvoiceMerge.
			int cashClientIndex = reader.GetOrdinal("CashClient");
			if (!reader.IsDBNull(cashClientIndex))
				client.IsCashClient = reader.GetBoolean(cashClientIndex);
			
			int invoiceMergeIndex = reader.GetOrdinal("InvoiceMerge");
			if (!reader.IsDBNull(invoiceMergeIndex))
				client.RequiresInvoiceMerge = reader.GetBoolean(invoiceMergeIndex);

      // TAT is read as a 32-bit integer, like the other numeric columns above.
      int tatIndex  = reader.GetOrdinal("TAT");
			if (!reader.IsDBNull(tatIndex))
				client.TAT  = reader.GetInt32(tatIndex);

      int shortNameIndex  = reader.GetOrdinal("ShortName");
			if (!reader.IsDBNull(shortNameIndex))
				client.ShortName = reader.GetString(shortNameIndex);

      int responsibleUnitIndex = reader.GetOrdinal("ResponsibleUnit");
      if (!reader.IsDBNull(responsibleUnitIndex))
        client.ResponsibleUnit = reader.GetString(responsibleUnitIndex);

      // From here on, the variables named taxCode, taxCode2, rating and statusID hold column
      // ordinals, not column values.
      int taxCode = reader.GetOrdinal("TaxCode");
      if (!reader.IsDBNull(taxCode))
        client.TaxCode = reader.GetString(taxCode);

      int taxCode2 = reader.GetOrdinal("TaxCode2");
      if (!reader.IsDBNull(taxCode2))
        client.TaxCode2 = reader.GetString(taxCode2);

      int rating  = reader.GetOrdinal("Rating");
      if (!reader.IsDBNull(rating))
        client.Rating = reader.GetString(rating);

      int statusID  = reader.GetOrdinal("StatusID");
      if (!reader.IsDBNull(statusID))
        client.StatusID  = reader.GetInt32(statusID);
     
      return client;
		}
	}
}
