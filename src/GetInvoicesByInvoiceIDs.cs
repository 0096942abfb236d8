/*
 * Maps invoice rows onto Invoice objects and packs a list of invoice IDs into a single
 * comma-separated string. GetInvoicesByInvoiceIDsFactory.Construct reads the reader's current row
 * by column name, skips NULL values, and returns a new Invoice. It reads the same columns as
 * GetAllFromInvoiceFactory except RCount. GetInvoicesByInvoiceIDsIdentity builds its InvoiceIDs
 * string from a List<int> in its constructor, so a whole set of IDs can be carried as one value.
 * The property also accepts a string assigned directly.
 */
using System.Collections.Generic;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Custom Factory Class for Invoice
    /// </summary>
    internal sealed class GetInvoicesByInvoiceIDsFactory : IDomainObjectFactory<Invoice>
    {
    #region Methods

        /// <summary>
        /// Constructs the specified data reader.
        /// </summary>
        /// <param name="reader">The data reader.</param>
        /// <returns></returns>
        public Invoice Construct(IDataReader reader)
        {
            // Each call allocates its own Invoice. NULL columns leave properties at the values the
            // Invoice constructor assigns.
            Invoice domainObject = new Invoice();
    
			// Active mapping
			int activeIndex = reader.GetOrdinal("Active");

			// GetOrdinal throws when a column is missing, so the result set read here must contain
			// every column named in this method. The IsDBNull check only handles a present column
			// whose value is NULL.
			if (!reader.IsDBNull(activeIndex))
				domainObject.Active = reader.GetBoolean(activeIndex);

			// ClientID Mapping
			int clientIDIndex = reader.GetOrdinal("ClientID");

			if (!reader.IsDBNull(clientIDIndex))
				domainObject.ClientID = reader.GetInt32(clientIDIndex);

			// CreatedBy Mapping
			int createdByIndex = reader.GetOrdinal("CreatedBy");

			if (!reader.IsDBNull(createdByIndex))
				domainObject.CreatedBy = reader.GetString(createdByIndex);

			// CreatedOn Mapping
			int createdOnIndex = reader.GetOrdinal("CreatedOn");

			if (!reader.IsDBNull(createdOnIndex))
			{
				if (!reader.IsDBNull(createdOnIndex))
					domainObject.CreatedOn = reader.GetDateTime(createdOnIndex);
			}

			// CurrencyType Mapping
			int currencyTypeIndex = reader.GetOrdinal("CurrencyType");

			if (!reader.IsDBNull(currencyTypeIndex))
				domainObject.CurrencyType = reader.GetString(currencyTypeIndex);

			// InvoiceConfigID Mapping
			int invoiceConfigIDIndex = reader.GetOrdinal("InvoiceConfigID");

			if (!reader.IsDBNull(invoiceConfigIDIndex))
				domainObject.InvoiceConfigID = reader.GetInt32(invoiceConfigIDIndex);

			// InvoiceDate Mapping
			int invoiceDateIndex = reader.GetOrdinal("InvoiceDate");

			// A NULL InvoiceDate is skipped, so the constructor's value stays in place; the other
			// date columns behave the same way.
			if (!reader.IsDBNull(invoiceDateIndex))
			{
				if (!reader.IsDBNull(invoiceDateIndex))
					domainObject.InvoiceDate = reader.GetDateTime(invoiceDateIndex);
			}
			// InvoiceFileName Mapping
			int invoiceFileNameIndex = reader.GetOrdinal("InvoiceFileName");

			if (!reader.IsDBNull(invoiceFileNameIndex))
				domainObject.InvoiceFileName = reader.GetString(invoiceFileNameIndex);

			// InvoiceFilePath Mapping
			int invoiceFilePathIndex = reader.GetOrdinal("InvoiceFilePath");

			if (!reader.IsDBNull(invoiceFilePathIndex))
				domainObject.InvoiceFilePath = reader.GetString(invoiceFilePathIndex);

			// InvoiceID Mapping
			int invoiceIDIndex = reader.GetOrdinal("InvoiceID");

			if (!reader.IsDBNull(invoiceIDIndex))
				domainObject.InvoiceID = reader.GetInt32(invoiceIDIndex);

			// InvoiceNumber Mapping
			int invoiceNumberIndex = reader.GetOrdinal("InvoiceNumber");

			// InvoiceNumber needs a 64-bit integer column because it is read with GetInt64.
			if (!reader.IsDBNull(invoiceNumberIndex))
			{
				if (!reader.IsDBNull(invoiceNumberIndex))
					domainObject.InvoiceNumber = reader.GetInt64(invoiceNumberIndex);
			}

			// InvoiceStatus Mapping
			int invoiceStatusIndex = reader.GetOrdinal("InvoiceStatus");

			if (!reader.IsDBNull(invoiceStatusIndex))
				domainObject.InvoiceStatus = reader.GetInt32(invoiceStatusIndex);

			// InvoiceType Mapping
			int invoiceTypeIndex = reader.GetOrdinal("InvoiceType");

			if (!reader.IsDBNull(invoiceTypeIndex))
				domainObject.InvoiceType = reader.GetString(invoiceTypeIndex);

			// LastUpdatedBy Mapping
			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");

			if (!reader.IsDBNull(lastUpdatedByIndex))
				domainObject.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);

			// LastUpdatedOn Mapping
			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");

			if (!reader.IsDBNull(lastUpdatedOnIndex))
			{
				if (!reader.IsDBNull(lastUpdatedOnIndex))
					domainObject.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			}

			// LocationID Mapping
			int locationIDIndex = reader.GetOrdinal("LocationID");

			if (!reader.IsDBNull(locationIDIndex))
				domainObject.LocationID = reader.GetInt32(locationIDIndex);

			// MergeDate Mapping
			int mergeDateIndex = reader.GetOrdinal("MergeDate");

			if (!reader.IsDBNull(mergeDateIndex))
			{
				if (!reader.IsDBNull(mergeDateIndex))
					domainObject.MergeDate = reader.GetDateTime(mergeDateIndex);
			}

			// MergeInvoiceFileName Mapping
			int mergeInvoiceFileNameIndex = reader.GetOrdinal("MergeInvoiceFileName");

			if (!reader.IsDBNull(mergeInvoiceFileNameIndex))
				domainObject.MergeInvoiceFileName = reader.GetString(mergeInvoiceFileNameIndex);

			// MergeInvoiceFilePath Mapping
			int mergeInvoiceFilePathIndex = reader.GetOrdinal("MergeInvoiceFilePath");

			if (!reader.IsDBNull(mergeInvoiceFilePathIndex))
				domainObject.MergeInvoiceFilePath = reader.GetString(mergeInvoiceFilePathIndex);

			// MergeInvoiceNumber Mapping
			int mergeInvoiceNumberIndex = reader.GetOrdinal("MergeInvoiceNumber");

			if (!reader.IsDBNull(mergeInvoiceNumberIndex))
			{
				if (!reader.IsDBNull(mergeInvoiceNumberIndex))
					domainObject.MergeInvoiceNumber = reader.GetInt64(mergeInvoiceNumberIndex);
			}

			// MergeStatus Mapping
			int mergeStatusIndex = reader.GetOrdinal("MergeStatus");

			if (!reader.IsDBNull(mergeStatusIndex))
				domainObject.MergeStatus = reader.GetInt32(mergeStatusIndex);

			// StorageCutOffDate Mapping
			int storageCutOffDateIndex = reader.GetOrdinal("StorageCutOffDate");

			if (!reader.IsDBNull(storageCutOffDateIndex))
			{
				if (!reader.IsDBNull(storageCutOffDateIndex))
					domainObject.StorageCutOffDate = reader.GetDateTime(storageCutOffDateIndex);
			}

			// TotalAmount Mapping
			int totalAmountIndex = reader.GetOrdinal("TotalAmount");

			// TotalAmount is read with GetDecimal, like the other amount columns.
			if (!reader.IsDBNull(totalAmountIndex))
				domainObject.TotalAmount = reader.GetDecimal(totalAmountIndex);

            // ParentJobID Mapping
            int parentJobIDIndex = reader.GetOrdinal("ParentJobID");

            // ParentJobID is read as Int64.
            if (!reader.IsDBNull(parentJobIDIndex))
                domainObject.ParentJobID = reader.GetInt64(parentJobIDIndex);

            // Flags Mapping
            int flagsIndex = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsIndex))
                domainObject.Flags = reader.GetInt32(flagsIndex);

            // Address Mapping
            int addressIndex = reader.GetOrdinal("Address");

            if (!reader.IsDBNull(addressIndex))
                domainObject.Address = reader.GetString(addressIndex);

            // SiteName Mapping
            int siteNameIndex = reader.GetOrdinal("SiteName");

            if (!reader.IsDBNull(siteNameIndex))
                domainObject.SiteName = reader.GetString(siteNameIndex);

            // InvoiceHeader Mapping
            int invoiceHeaderIndex = reader.GetOrdinal("InvoiceHeader");
            if (!reader.IsDBNull(invoiceHeaderIndex))
                domainObject.InvoiceHeader = reader.GetString(invoiceHeaderIndex);

            // GrossAmount Mapping
            int GrossAmountIndex = reader.GetOrdinal("GrossAmount");
            if (!reader.IsDBNull(GrossAmountIndex))
                domainObject.GrossAmount = reader.GetDecimal(GrossAmountIndex);

            // GSTAmount Mapping
            int GSTAmountIndex = reader.GetOrdinal("GSTAmount");
            if (!reader.IsDBNull(GSTAmountIndex))
                domainObject.GSTAmount = reader.GetDecimal(GSTAmountIndex);

            //to get Exported To ZIGG, Exported To ZIGG On, Discount Type,Discount ,DiscountValue ,TaxRateCode and PaymentTerms from database
            // ExportedToZIGG Mapping
            int exportedToZIGGIndex = reader.GetOrdinal("ExportedToZIGG");
            // ExportedToZIGG is read with GetInt16, so the column must be a 16-bit integer.
            if (!reader.IsDBNull(exportedToZIGGIndex))
                domainObject.ExportedToZIGG = reader.GetInt16(exportedToZIGGIndex);

            // ExportedToZIGGOn Mapping
            int exportedToZIGGOnIndex = reader.GetOrdinal("ExportedToZIGGOn");
            if (!reader.IsDBNull(exportedToZIGGOnIndex))
                domainObject.ExportedToZIGGOn = reader.GetDateTime(exportedToZIGGOnIndex);

            // InvoiceGroupID Mapping
            int invoiceGroupIDIndex = reader.GetOrdinal("InvoiceGroupID");
            if (!reader.IsDBNull(invoiceGroupIDIndex))
                domainObject.InvoiceGroupID = reader.GetInt32(invoiceGroupIDIndex);

            // Discount Mapping
            int DiscountIndex = reader.GetOrdinal("Discount");
            if (!reader.IsDBNull(DiscountIndex))
                domainObject.Discount = reader.GetDecimal(DiscountIndex);

            // DiscountType Mapping
            int DiscountTypeIndex = reader.GetOrdinal("DiscountType");
            if (!reader.IsDBNull(DiscountTypeIndex))
                domainObject.DiscountType = reader.GetString(DiscountTypeIndex);

            // DiscountValue Mapping
            int DiscountValueIndex = reader.GetOrdinal("DiscountValue");
            if (!reader.IsDBNull(DiscountValueIndex))
                domainObject.DiscountValue = reader.GetDecimal(DiscountValueIndex);

            // The DiscountValueIndex variable now holds the GST ordinal. DiscountValue was already
            // copied on the line above, so its value is unaffected.
            DiscountValueIndex = reader.GetOrdinal("GST");
            // GST is mapped as an Int32, separate from the decimal GSTAmount.
            if (!reader.IsDBNull(DiscountValueIndex))
                domainObject.GST = reader.GetInt32(DiscountValueIndex);

            // InvoiceDueDate
            int invoiceDueDateIndex = reader.GetOrdinal("InvoiceDueDate");
            if (!reader.IsDBNull(invoiceDueDateIndex))
            {
                if (!reader.IsDBNull(invoiceDueDateIndex))
                    domainObject.InvoiceDueDate = reader.GetDateTime(invoiceDueDateIndex);
            }

            // TaxRateCode Mapping
            int taxCodeIndex = reader.GetOrdinal("TaxRateCode");
            if (!reader.IsDBNull(taxCodeIndex))
                domainObject.TaxRateCode = reader.GetString(taxCodeIndex);

            // PaymentTerms Mapping
            DiscountValueIndex = reader.GetOrdinal("PaymentTerms");
            // PaymentTerms is the last column mapped here and is read as a string through the
            // reused ordinal variable.
            if (!reader.IsDBNull(DiscountValueIndex))
                domainObject.PaymentTerms = reader.GetString(DiscountValueIndex);

            // The reader remains on the same row after the return; Construct never advances it.
            return domainObject;
        }

    #endregion
    }

    /// <summary>
    /// Holds a set of invoice IDs as a single string.
    /// </summary>
    internal class GetInvoicesByInvoiceIDsIdentity
    {

        #region Fields

        /// <summary>
        /// Backing store for InvoiceIDs. It stays null only if the property is later set to null,
        /// because the constructor always assigns it.
        /// </summary>
        private string invoiceIDs;

        #endregion

        #region Properties

        /// <summary>
        /// The setter stores any string as given. It skips the joining done in the constructor and
        /// does not check the format.
        /// </summary>
        public string InvoiceIDs
        {
            get { return invoiceIDs; }
            set { invoiceIDs = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Builds the ID string from the list, keeping the list's order and any duplicates.
        /// </summary>
        public GetInvoicesByInvoiceIDsIdentity(List<int> invoiceIDsList)
        {
            // For example, [12, 34, 56] becomes "12,34,56", [7] becomes "7", and an empty list
            // gives "". A null list makes String.Join throw ArgumentNullException.
            InvoiceIDs = String.Join(",", invoiceIDsList);
        }
        #endregion

    }
}
