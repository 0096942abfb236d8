/*
 * Builds one Contract from the row the data reader is currently positioned on, for the result of
 * the all-contracts query. Each column is found by name with GetOrdinal and checked for database
 * NULL; only then is it copied into the matching property with the getter for that column's type.
 * A NULL column is skipped, so the property keeps whatever value a new Contract holds. The caller
 * owns the reader and must advance it with Read before each call, because this method neither
 * moves nor closes it.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Holds no fields, so one instance can be reused for every row of a result.
    /// </summary>
    internal class GetAllFromContractFactory : IDomainObjectFactory<Contract> {
        /// <summary>
        /// Every column named here must exist in the result set, because GetOrdinal fails on an
        /// unknown name; an extra column the procedure returns is harmless, since it is never
        /// looked up.
        /// </summary>
        public Contract Construct(IDataReader reader) {
            Contract item = new Contract();
            // RCount is read here and in the search mapping but not in the single-contract
            // mapping, so a Contract loaded by ID keeps its default RCount.
            int rCountColumn = reader.GetOrdinal("RCount");
            // Same two steps for every column below: IsDBNull guards the typed getter, because a
            // typed getter such as GetInt32 has no value of its type to return for a NULL.
            if (!reader.IsDBNull(rCountColumn)) {
                item.RCount = reader.GetInt32(rCountColumn);
            }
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
            // Example: for a row whose CreatedOn is NULL this assignment is skipped, so CreatedOn
            // stays as the new Contract set it rather than being read as a date.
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
            int endDateColumn = reader.GetOrdinal("EndDate");
            if (!reader.IsDBNull(endDateColumn)) {
                item.EndDate = reader.GetDateTime(endDateColumn);
            }
            int flagsColumn = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsColumn)) {
                item.Flags = reader.GetInt32(flagsColumn);
            }
            // GST, like Flags and TAT, is read with GetInt32, so the getter must match the type of
            // the column the procedure returns.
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
            // MinimumCharge is read as decimal, so the value keeps its exact digits rather than
            // passing through a floating-point type.
            int minimumChargeColumn = reader.GetOrdinal("MinimumCharge");
            if (!reader.IsDBNull(minimumChargeColumn)) {
                item.MinimumCharge = reader.GetDecimal(minimumChargeColumn);
            }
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
            // DivisionID is the only column read with GetInt16, the same width as the short?
            // divisionID search filter, so the result column must be a 16-bit integer for this
            // getter.
            int divisionIDColumn = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDColumn))
            {
                item.DivisionID = reader.GetInt16(divisionIDColumn);
            }
            // Here Discount and DiscountType are read before ClientName, unlike the other two
            // Contract mappings; because each read goes through the ordinal found by name, the
            // order does not change the result on a reader that allows random column access.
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
            // No ClientAddress column is read in this mapping, unlike the by-ID and search
            // mappings, so contracts from the full list leave ClientAddress at its default.
            int clientNameColumn = reader.GetOrdinal("ClientName");
            if (!reader.IsDBNull(clientNameColumn))
            {
                item.ClientName = reader.GetString(clientNameColumn);
            }
            int taxRateCodeColumn = reader.GetOrdinal("TaxRateCode");
            if (!reader.IsDBNull(taxRateCodeColumn))
            {
                item.TaxRateCode = reader.GetString(taxRateCodeColumn);
            }

            // A new Contract is built on each call, and its values are copied out of the row, so
            // it stays usable after the reader moves on or is closed.
            return item;
        }
    }
}
