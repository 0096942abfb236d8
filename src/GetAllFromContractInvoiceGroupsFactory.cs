/*
 * Turns the current row of a data reader into a new ContractInvoiceGroups entity, one column at a
 * time. Each column is found by name, so column order in the result set does not matter, but each
 * of the six columns must be present. A NULL column is skipped and leaves that property at
 * whatever a newly constructed entity holds.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetAllFromContractInvoiceGroupsFactory : IDomainObjectFactory<ContractInvoiceGroups>
    {
        public ContractInvoiceGroups Construct(IDataReader reader)
        {
            ContractInvoiceGroups contractInvoiceGroups = new ContractInvoiceGroups();
            // GetOrdinal looks the column up by name, so a missing column fails here rather than
            // leaving the property unset.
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

            // Construct never calls Read, so it reads whichever row the reader is on.
            return contractInvoiceGroups;
        }
    }
}
