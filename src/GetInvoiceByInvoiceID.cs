/*
 * Reads a single invoice by its ID: GetInvoiceByInvoiceIDSelectionFactory builds a
 * stored-procedure command carrying one Int32 invoiceID parameter.
 * GetInvoiceByInvoiceIDFactory.Construct maps one row of the result onto a new Invoice. Columns
 * are looked up by name, and NULL values are skipped. This mapping covers more columns than the
 * other Invoice factories in this document: shipping address and client, target currency and rate,
 * flex invoice number, currency ID, and the approval and finalisation stamps. The name mapper
 * accepts only the invoiceID parameter that the command adds.
 */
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
    internal sealed class GetInvoiceByInvoiceIDFactory : IDomainObjectFactory<Invoice>
    {
    #region Methods

        /// <summary>
        /// Constructs the specified data reader.
        /// </summary>
        /// <param name="reader">The data reader.</param>
        /// <returns></returns>
        public Invoice Construct(IDataReader reader)
        {
            // A new Invoice is built on every call. Properties whose columns are NULL keep the
            // values the Invoice constructor assigns.
            Invoice domainObject = new Invoice();
    
			// Active mapping
			int activeIndex = reader.GetOrdinal("Active");

			// GetOrdinal throws when a column name is absent from the result set. Every column
			// named in this method, from Active through FinalisedBy, must therefore be returned by
			// GetInvoiceByInvoiceID even when its value is NULL.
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

			// A NULL CreatedOn leaves the property untouched. The same applies to each of the
			// other date columns below.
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

			// InvoiceNumber is a 64-bit value (GetInt64), unlike the 32-bit InvoiceID.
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

			// TotalAmount is read with GetDecimal, as are the other amount and rate columns
			// further down.
			if (!reader.IsDBNull(totalAmountIndex))
				domainObject.TotalAmount = reader.GetDecimal(totalAmountIndex);

            // ParentJobID Mapping
            int parentJobIDIndex = reader.GetOrdinal("ParentJobID");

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

            // ShipAddress Mapping
            int shipAddressIndex = reader.GetOrdinal("ShipAddress");

            // ShipAddress is mapped only here; GetAllFromInvoiceFactory and
            // GetInvoicesByInvoiceIDsFactory do not read it.
            if (!reader.IsDBNull(shipAddressIndex))
                domainObject.ShipAddress = reader.GetString(shipAddressIndex);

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
            // GetInt16 requires a 16-bit integer column for ExportedToZIGG.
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

            // DiscountValueIndex is reused from here on as a general ordinal holder. Each
            // assignment is read immediately by the lines that follow it, so earlier values are no
            // longer needed.
            DiscountValueIndex = reader.GetOrdinal("GST");
            // GST comes back as an Int32, while the GSTAmount figure mapped above is a decimal.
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
            if (!reader.IsDBNull(DiscountValueIndex))
                domainObject.PaymentTerms = reader.GetString(DiscountValueIndex);

            //TargetCurrencyID Mapping
            DiscountValueIndex = reader.GetOrdinal("TargetCurrencyID");
            // TargetCurrencyID is read as a 32-bit integer.
            if (!reader.IsDBNull(DiscountValueIndex))
                domainObject.TargetCurrencyID = reader.GetInt32(DiscountValueIndex);

            //TargetCurrencyRate Mapping
            DiscountValueIndex = reader.GetOrdinal("TargetCurrencyRate");
            // TargetCurrencyRate and TargetRateValue on the following lines are both decimals.
            if (!reader.IsDBNull(DiscountValueIndex))
                domainObject.TargetCurrencyRate = reader.GetDecimal(DiscountValueIndex);

            //TargetRateValue Mapping
            DiscountValueIndex = reader.GetOrdinal("TargetRateValue");
            if (!reader.IsDBNull(DiscountValueIndex))
                domainObject.TargetRateValue = reader.GetDecimal(DiscountValueIndex);

            // FlexInvoiceNumber Mapping
            DiscountValueIndex = reader.GetOrdinal("FlexInvoiceNumber");
            // FlexInvoiceNumber is read as a string and is set separately from the numeric
            // InvoiceNumber.
            if (!reader.IsDBNull(DiscountValueIndex))
                domainObject.FlexInvoiceNumber = reader.GetString(DiscountValueIndex);

            // ShipClientID Mapping
            DiscountValueIndex = reader.GetOrdinal("ShipClientID");
            // ShipClientID is a 32-bit integer kept alongside ClientID; the two are mapped
            // independently.
            if (!reader.IsDBNull(DiscountValueIndex))
                domainObject.ShipClientID = reader.GetInt32(DiscountValueIndex);

            // CurrencyID is read as an Int32 and set independently of the CurrencyType string
            // mapped earlier.
            DiscountValueIndex = reader.GetOrdinal("CurrencyID");
            if (!reader.IsDBNull(DiscountValueIndex))
                domainObject.CurrencyID = reader.GetInt32(DiscountValueIndex);

            // ApprovedOn Mapping
            int approvedOn = reader.GetOrdinal("ApprovedOn");
            // From here the mappings use their own local ordinals again. ApprovedOn and
            // FinalisedOn are read as dates, and ApprovedBy and FinalisedBy as strings.
            if (!reader.IsDBNull(approvedOn))
                domainObject.ApprovedOn = reader.GetDateTime(approvedOn);

            // ApprovedBy mapping
            int approvedBy = reader.GetOrdinal("ApprovedBy");
            if (!reader.IsDBNull(approvedBy))
                domainObject.ApprovedBy = reader.GetString(approvedBy);

            // FinalisedOn mapping
            int finalisedOn = reader.GetOrdinal("FinalisedOn");
            // A NULL FinalisedOn leaves the property as the constructor set it, which is the same
            // treatment ApprovedOn gets.
            if (!reader.IsDBNull(finalisedOn))
                domainObject.FinalisedOn = reader.GetDateTime(finalisedOn);

            // FinalisedBy mapping
            int finalisedBy = reader.GetOrdinal("FinalisedBy");
            if (!reader.IsDBNull(finalisedBy))
                domainObject.FinalisedBy = reader.GetString(finalisedBy);

            // Returns the mapped Invoice without advancing the reader.
            return domainObject;
        }

    #endregion
    }

    /// <summary>
    /// Keyed by a plain int, so a selection is always for one invoice ID.
    /// </summary>
    internal sealed class GetInvoiceByInvoiceIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
    #region Factory Methods

        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="invoiceID">The invoice id.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, int invoiceID)
        {
            // Creates a command for the GetInvoiceByInvoiceID stored procedure.
            DbCommand dbCommand = db.GetStoredProcCommand("GetInvoiceByInvoiceID");
            
            // Adds a single Int32 input parameter named invoiceID. The mapper below recognizes
            // exactly this name, so a rename here must be matched there.
            db.AddInParameter(dbCommand, "invoiceID", DbType.Int32, invoiceID);
            // The caller receives the command with its one parameter already bound.
            return dbCommand;
        }
        /// <summary>
        /// Translates a database parameter name into the matching business-entity property name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty (string dbParameter)
        {
            // A string switch compares case-sensitively and ordinally. Names such as "InvoiceID"
            // or "@invoiceID" therefore fall through to the exception.
            switch (dbParameter) {
				// The only accepted name maps to the identical string.
				case "invoiceID": return "invoiceID";
			}			
            // Any other name throws, with the current-culture resource message and the name itself
            // as ParamName.
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                                                        GenericResources.InvalidParameterName), dbParameter);
        }
    #endregion
    }
}
