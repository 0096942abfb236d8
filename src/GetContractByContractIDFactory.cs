/*
 * Builds one Contract from the current row of the result returned for a single contract looked up
 * by its ID. Each column is found by name, skipped when it holds database NULL, and otherwise
 * copied with the getter for its type, so a NULL leaves the property at the value a new Contract
 * starts with. It reads the same columns as the full-list mapping, except that it has no RCount
 * column and adds ClientAddress. The caller positions the reader with Read and keeps ownership of
 * it.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Sealed and without fields, so one instance can map rows from any number of readers.
    /// </summary>
    internal sealed class GetContractByContractIDFactory : IDomainObjectFactory<Contract> {
        /// <summary>
        /// Call only after Read has returned true, so that a current row exists. Every column
        /// listed here must be present in the procedure's output, or GetOrdinal fails for the
        /// missing name.
        /// </summary>
        public Contract Construct(IDataReader reader) {
            Contract item = new Contract();
            // This mapping begins with Active. There is no RCount column, so RCount stays at its
            // default on a Contract loaded by ID.
            int activeColumn = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeColumn)) {
                item.Active = reader.GetBoolean(activeColumn);
            }
            int clientIDColumn = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(clientIDColumn)) {
                item.ClientID = reader.GetInt32(clientIDColumn);
            }
            int clientAddressIDColumn = reader.GetOrdinal("ClientAddressID");
            if (!reader.IsDBNull(clientAddressIDColumn)) {
                item.ClientAddressID = reader.GetInt32(clientAddressIDColumn);
            }
            // ContractID is guarded by IsDBNull like every other column, even though it is the
            // lookup key; a NULL here leaves it at its default instead of raising an exception.
            int contractIDColumn = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(contractIDColumn)) {
                item.ContractID = reader.GetInt32(contractIDColumn);
            }
            int contractNumberColumn = reader.GetOrdinal("ContractNumber");
            if (!reader.IsDBNull(contractNumberColumn)) {
                item.ContractNumber = reader.GetString(contractNumberColumn);
            }
            int createdByColumn = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByColumn)) {
                item.CreatedBy = reader.GetString(createdByColumn);
            }
            int createdOnColumn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnColumn)) {
                item.CreatedOn = reader.GetDateTime(createdOnColumn);
            }
            int currencyIDColumn = reader.GetOrdinal("CurrencyID");
            if (!reader.IsDBNull(currencyIDColumn)) {
                item.CurrencyID = reader.GetInt32(currencyIDColumn);
            }
            int currencyTypeColumn = reader.GetOrdinal("CurrencyType");
            if (!reader.IsDBNull(currencyTypeColumn)) {
                item.CurrencyType = reader.GetString(currencyTypeColumn);
            }
            int descriptionColumn = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(descriptionColumn)) {
                item.Description = reader.GetString(descriptionColumn);
            }
            // Example: with StartDate filled and EndDate NULL, EndDate is skipped here and keeps
            // the Contract's initial value, while StartDate is set further down from its column.
            int endDateColumn = reader.GetOrdinal("EndDate");
            if (!reader.IsDBNull(endDateColumn)) {
                item.EndDate = reader.GetDateTime(endDateColumn);
            }
            int flagsColumn = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsColumn)) {
                item.Flags = reader.GetInt32(flagsColumn);
            }
            int gSTColumn = reader.GetOrdinal("GST");
            if (!reader.IsDBNull(gSTColumn)) {
                item.GST = reader.GetInt32(gSTColumn);
            }
            int labContactColumn = reader.GetOrdinal("LabContact");
            if (!reader.IsDBNull(labContactColumn)) {
                item.LabContact = reader.GetString(labContactColumn);
            }
            int lastUpdatedByColumn = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByColumn)) {
                item.LastUpdatedBy = reader.GetString(lastUpdatedByColumn);
            }
            int lastUpdatedOnColumn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnColumn)) {
                item.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumn);
            }
            int locationIDColumn = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDColumn)) {
                item.LocationID = reader.GetInt32(locationIDColumn);
            }
            // MinimumCharge is read with GetDecimal, which keeps the stored digits exact.
            int minimumChargeColumn = reader.GetOrdinal("MinimumCharge");
            if (!reader.IsDBNull(minimumChargeColumn)) {
                item.MinimumCharge = reader.GetDecimal(minimumChargeColumn);
            }
            // After this step, a NULL ParentContractID and a stored value equal to the property's
            // default look the same to the caller.
            int parentContractIDColumn = reader.GetOrdinal("ParentContractID");
            if (!reader.IsDBNull(parentContractIDColumn)) {
                item.ParentContractID = reader.GetInt32(parentContractIDColumn);
            }
            int paymentTermsColumn = reader.GetOrdinal("PaymentTerms");
            if (!reader.IsDBNull(paymentTermsColumn)) {
                item.PaymentTerms = reader.GetString(paymentTermsColumn);
            }
            int salesContactColumn = reader.GetOrdinal("SalesContact");
            if (!reader.IsDBNull(salesContactColumn)) {
                item.SalesContact = reader.GetString(salesContactColumn);
            }
            int startDateColumn = reader.GetOrdinal("StartDate");
            if (!reader.IsDBNull(startDateColumn)) {
                item.StartDate = reader.GetDateTime(startDateColumn);
            }
            int tATColumn = reader.GetOrdinal("TAT");
            if (!reader.IsDBNull(tATColumn)) {
                item.TAT = reader.GetInt32(tATColumn);
            }
            int invoicePreRequisitesColumn = reader.GetOrdinal("InvoicePreRequisites");
            if (!reader.IsDBNull(invoicePreRequisitesColumn)) {
                item.InvoicePreRequisites = reader.GetString(invoicePreRequisitesColumn);
            }
            int costItemCategoryIDColumn = reader.GetOrdinal("CostItemCategoryID");
            if (!reader.IsDBNull(costItemCategoryIDColumn))
            {
                item.CostItemCategoryID = reader.GetInt32(costItemCategoryIDColumn);
            }
            int contractNameColumn = reader.GetOrdinal("ContractName");
            if (!reader.IsDBNull(contractNameColumn))
            {
                item.ContractName = reader.GetString(contractNameColumn);
            }
            // DivisionID uses GetInt16, so the returned column must be a 16-bit integer for this
            // getter to match.
            int divisionIDColumn = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDColumn))
            {
                item.DivisionID = reader.GetInt16(divisionIDColumn);
            }
            int clientNameColumn = reader.GetOrdinal("ClientName");
            if (!reader.IsDBNull(clientNameColumn))
            {
                item.ClientName = reader.GetString(clientNameColumn);
            }
            int discountColumn = reader.GetOrdinal("Discount");
            if (!reader.IsDBNull(discountColumn))
            {
                item.Discount = reader.GetDecimal(discountColumn);
            }
            int discountTypeColumn = reader.GetOrdinal("DiscountType");
            if (!reader.IsDBNull(discountTypeColumn))
            {
                item.DiscountType = reader.GetString(discountTypeColumn);
            }
            // ClientAddress is read here and in the search mapping but not in the full-list
            // mapping.
            int clientAddressColumn = reader.GetOrdinal("ClientAddress");
            if (!reader.IsDBNull(clientAddressColumn))
            {
                item.ClientAddress = reader.GetString(clientAddressColumn);
            }
            // TaxRateCode is the last column read and, like the rest, is optional per row: a NULL
            // leaves it unset.
            int taxRateCodeColumn = reader.GetOrdinal("TaxRateCode");
            if (!reader.IsDBNull(taxRateCodeColumn))
            {
                item.TaxRateCode = reader.GetString(taxRateCodeColumn);
            }

            // A new Contract is returned for each call, and nothing is cached between rows.
            return item;
        }
    }
}
