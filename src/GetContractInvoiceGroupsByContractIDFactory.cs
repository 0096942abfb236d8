/*
 * Builds one ContractInvoiceGroups entity from the reader's current row for the by-contract
 * lookup, reading the six columns by name and copying each non-NULL value onto a new entity. NULL
 * values are skipped, so those properties keep the values a freshly constructed entity has. It
 * repeats the column mapping of the other row builders here, so a column rename has to be made in
 * each.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetContractInvoiceGroupsByContractIDFactory : IDomainObjectFactory<ContractInvoiceGroups>
    {
        public ContractInvoiceGroups Construct(IDataReader reader)
        {
            ContractInvoiceGroups contractInvoiceGroups = new ContractInvoiceGroups();
            // Each column must exist in the result set, since GetOrdinal fails for an unknown
            // name.
            int contractInvoiceGroupsIDIndex = reader.GetOrdinal("ContractInvoiceGroupsID");
            if (!reader.IsDBNull(contractInvoiceGroupsIDIndex))
            {
                contractInvoiceGroups.ContractInvoiceGroupsID = reader.GetInt32(contractInvoiceGroupsIDIndex);
            }

            int contractIDIndex = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(contractIDIndex))
            {
                contractInvoiceGroups.ContractID = reader.GetInt32(contractIDIndex);
            }

            int invoiceGroupIDIndex = reader.GetOrdinal("InvoiceGroupID");
            if (!reader.IsDBNull(invoiceGroupIDIndex))
            {
                contractInvoiceGroups.InvoiceGroupID = reader.GetInt32(invoiceGroupIDIndex);
            }

            int purchaseOrderNoIndex = reader.GetOrdinal("PurchaseOrderNo");
            if (!reader.IsDBNull(purchaseOrderNoIndex))
            {
                contractInvoiceGroups.PurchaseOrderNo = reader.GetString(purchaseOrderNoIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                contractInvoiceGroups.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                contractInvoiceGroups.CreatedBy = reader.GetString(createdByIndex);
            }

            // Construct only reads the row the reader is currently on and never advances it.
            return contractInvoiceGroups;
        }
    }
}
