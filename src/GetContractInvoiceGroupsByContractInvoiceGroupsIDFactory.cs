/*
 * Builds one ContractInvoiceGroups entity from the reader's current row for the lookup by
 * ContractInvoiceGroupsID, reading the six columns by name and copying only the non-NULL ones. The
 * mapping matches the other row builders column for column, so a schema change needs the same edit
 * in each of them.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetContractInvoiceGroupsByContractInvoiceGroupsIDFactory : IDomainObjectFactory<ContractInvoiceGroups>
    {
        public ContractInvoiceGroups Construct(IDataReader reader)
        {
            ContractInvoiceGroups contractInvoiceGroups = new ContractInvoiceGroups();
            // GetOrdinal fails if the result set lacks this column, so the procedure must return
            // all six.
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
                // A NULL CreatedOn leaves the property as the new entity set it, rather than
                // storing a date.
                contractInvoiceGroups.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                contractInvoiceGroups.CreatedBy = reader.GetString(createdByIndex);
            }

            return contractInvoiceGroups;
        }
    }
}
