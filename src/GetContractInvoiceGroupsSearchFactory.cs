/*
 * Builds a ContractInvoiceGroups entity from a row of the paged search result. Besides the six
 * entity columns it reads RCount, which the search procedure must also return. Every column is
 * looked up by name, and NULL values are skipped, leaving the new entity's property as
 * constructed.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetContractInvoiceGroupsSearchFactory : IDomainObjectFactory<ContractInvoiceGroups>
    {
        public ContractInvoiceGroups Construct(IDataReader reader)
        {
            ContractInvoiceGroups contractInvoiceGroups = new ContractInvoiceGroups();
            // RCount is carried on each returned entity. A missing RCount column makes GetOrdinal
            // fail, so this builder only suits results that include it.
            int rCountIndex = reader.GetOrdinal("RCount");
            if(!reader.IsDBNull(rCountIndex))
            {
                contractInvoiceGroups.RCount = reader.GetInt32(rCountIndex);
            }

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

            // Only the current row is read; the reader is not advanced here.
            return contractInvoiceGroups;
        }
    }
}
