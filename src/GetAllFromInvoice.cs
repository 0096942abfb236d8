/*
 * Turns rows of invoice data into Invoice objects and builds the command that runs the
 * GetAllFromInvoice stored procedure. GetAllFromInvoiceSelectionFactory returns a stored-procedure
 * command with no parameters. GetAllFromInvoiceFactory.Construct maps a single row of a data
 * reader onto a new Invoice by looking up each column by name and copying only the non-null
 * values. The result set must therefore keep every column name listed here, RCount included. The
 * name mapper rejects every parameter name, which matches a command that carries none.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Custom Factory Class for Invoice
    /// </summary>
    internal class GetAllFromInvoiceFactory : IDomainObjectFactory<Invoice>
    {
    
        #region Methods

        /// <summary>
        /// Constructs the specified data reader.
        /// </summary>
        /// <param name="reader">The data reader.</param>
        /// <returns></returns>
        public Invoice Construct(IDataReader reader)
        {
            // A new Invoice is created on every call, so separate rows never share an object. Any
            // property whose column is null keeps whatever value the Invoice constructor gives it.
            Invoice domainObject = new Invoice();
    

			// RCount Mapping
			int rCountIndex = reader.GetOrdinal("RCount");

			// GetOrdinal on the line above throws if the result set has no RCount column at all.
			// The IsDBNull guard only covers a present column holding NULL. The same rule applies
			// to every column looked up below.
			if (!reader.IsDBNull(rCountIndex))
				domainObject.RCount = reader.GetInt32(rCountIndex);
			// Active mapping
			int activeIndex = reader.GetOrdinal("Active");

			// GetBoolean needs a column that the reader can return as a bool, such as a bit
			// column; other types make the typed getter throw rather than convert.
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

			// A NULL creation date leaves CreatedOn as the constructor set it; no placeholder date
			// is written.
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

			// InvoiceNumber is read with GetInt64, while InvoiceID above uses GetInt32. Each typed
			// getter has to match its column's width.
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

			// Money columns such as TotalAmount, GrossAmount, GSTAmount, Discount and
			// DiscountValue are all read with GetDecimal.
			if (!reader.IsDBNull(totalAmountIndex))
				domainObject.TotalAmount = reader.GetDecimal(totalAmountIndex);

            // ParentJobID Mapping
            int parentJobIDIndex = reader.GetOrdinal("ParentJobID");

            // ParentJobID is read as a 64-bit integer, like InvoiceNumber.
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
            // ExportedToZIGG is read with GetInt16, so the column must hold a 16-bit integer (for
            // example smallint), not a bit or an int.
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

            // The DiscountValueIndex variable is reassigned here to hold the GST column's ordinal.
            // The DiscountValue read has already finished, so that value stays as it was.
            DiscountValueIndex = reader.GetOrdinal("GST");
            // GST is read as a 32-bit integer, whereas GSTAmount above is read as a decimal.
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
            // PaymentTerms is read as a string through the same reassigned ordinal variable.
            if (!reader.IsDBNull(DiscountValueIndex))
                domainObject.PaymentTerms = reader.GetString(DiscountValueIndex);


            
            // The row is fully mapped at this point. Construct never calls Read, so moving the
            // reader to the next row is up to the caller.
            return domainObject;
        }

        #endregion        
    }

    /// <summary>
    /// Supplies the stored-procedure command and the parameter-name mapper for GetAllFromInvoice,
    /// with NullableIdentity as its selection key type.
    /// </summary>
    internal sealed class GetAllFromInvoiceSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Factory Methods
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="nullableIdentity">The identity.</param>
        /// <returns></returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // Only the procedure name is set. The identity argument never reaches the command, so
            // every call produces the same parameterless command.
            return db.GetStoredProcCommand("GetAllFromInvoice");
        }


        /// <summary>
        /// Rejects every name passed in, since the command above has no parameters to map.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The resource message is formatted with the current culture and no arguments. The
            // rejected dbParameter becomes the exception's ParamName.
            throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                                                        GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
