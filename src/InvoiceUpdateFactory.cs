/*
 * Builds the command that runs the UpdateInvoice stored procedure for one Invoice, and maps that
 * command's parameter names back to Invoice property names. ConstructUpdateCommand reads the
 * invoice's properties one by one and adds one input parameter per property, declaring each
 * parameter whether or not a value is present. MapDbParameterToBusinessEntityProperty is the
 * reverse lookup: given one of the camelCase parameter names added here, it returns the matching
 * PascalCase property name. The two methods share no state, but their name lists must stay in
 * step, since a parameter added to the command without a matching case makes the mapper throw for
 * it.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Class Definition for Invoice; Constructs the DbCommand to invoke "UpdateInvoice" stored procedure.
    /// Also provides mapping between DbParameters and business entity properties.
    /// </summary>
    internal class InvoiceUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Invoice>
    {
        /// <summary>
        /// Constructs an DbCommand object that wraps the stored procedure that updates the Invoice object.
        /// </summary>
        /// <param name="db">The Database object to use.</param>
        /// <param name="invoice">The Invoice object to update.</param>
        /// <returns>A DbCommand object that may be used to update the Invoice.</returns>        
        public DbCommand ConstructUpdateCommand(Database db, Invoice invoice)
        {
            // The command is created before any property is read, so a null invoice causes a
            // NullReferenceException at the first property access below, after the command has
            // been created.
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateInvoice");

            // Active and ClientID are passed through with no null check, so whatever the invoice
            // holds becomes the parameter value.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, invoice.Active);
            db.AddInParameter(dbCommand, "clientID", DbType.Int32, invoice.ClientID);
            // For string values the null branch still declares the parameter, only without a
            // value, so both branches put a createdBy parameter on the command; the else branch
            // passes the string itself.
            if (invoice.CreatedBy == null)
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdBy", DbType.String, invoice.CreatedBy);
            }
            // Nullable values are tested with HasValue; when set, the boxed nullable carries its
            // DateTime, and when empty the parameter is declared without a value, matching the
            // string handling above.
            if (!invoice.CreatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, invoice.CreatedOn);
            }
            // An empty string is not null, so it takes the else branch and is sent as a value;
            // only a null reference leaves currencyType without one.
            if (invoice.CurrencyType == null)
            {
                db.AddInParameter(dbCommand, "currencyType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "currencyType", DbType.String, invoice.CurrencyType);
            }
            // invoiceConfigID and invoiceDate are added unconditionally, as are invoiceID,
            // invoiceStatus and locationID below, without the null or HasValue branch that the
            // optional fields get.
            db.AddInParameter(dbCommand, "invoiceConfigID", DbType.Int32, invoice.InvoiceConfigID);
            db.AddInParameter(dbCommand, "invoiceDate", DbType.DateTime, invoice.InvoiceDate);
            // invoiceFileName and invoiceFilePath are tested separately, so one can be sent empty
            // while the other carries a value.
            if (invoice.InvoiceFileName == null)
            {
                db.AddInParameter(dbCommand, "invoiceFileName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceFileName", DbType.String, invoice.InvoiceFileName);
            }
            if (invoice.InvoiceFilePath == null)
            {
                db.AddInParameter(dbCommand, "invoiceFilePath", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceFilePath", DbType.String, invoice.InvoiceFilePath);
            }
            db.AddInParameter(dbCommand, "invoiceID", DbType.Int32, invoice.InvoiceID);
            // invoiceNumber is declared Int64, as are mergeInvoiceNumber and parentJobID; both
            // branches name the same DbType, so the empty and filled cases declare the same
            // parameter type.
            if (!invoice.InvoiceNumber.HasValue)
            {
                db.AddInParameter(dbCommand, "invoiceNumber", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceNumber", DbType.Int64, invoice.InvoiceNumber);
            }
            // invoiceStatus is an Int32 passed without a null check, whereas mergeStatus further
            // down is optional.
            db.AddInParameter(dbCommand, "invoiceStatus", DbType.Int32, invoice.InvoiceStatus);
            if (invoice.InvoiceType == null)
            {
                db.AddInParameter(dbCommand, "invoiceType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceType", DbType.String, invoice.InvoiceType);
            }
            if (invoice.LastUpdatedBy == null)
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, invoice.LastUpdatedBy);
            }
            // lastUpdatedOn is sent exactly as held on the invoice; this method does not fill in
            // the current time, so an unset value goes out empty.
            if (!invoice.LastUpdatedOn.HasValue)
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, invoice.LastUpdatedOn);
            }
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, invoice.LocationID);
            // mergeDate, mergeInvoiceFileName, mergeInvoiceFilePath, mergeInvoiceNumber and
            // mergeStatus are each tested on their own, so any combination of them can be sent
            // empty.
            if (!invoice.MergeDate.HasValue)
            {
                db.AddInParameter(dbCommand, "mergeDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "mergeDate", DbType.DateTime, invoice.MergeDate);
            }
            if (invoice.MergeInvoiceFileName == null)
            {
                db.AddInParameter(dbCommand, "mergeInvoiceFileName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "mergeInvoiceFileName", DbType.String, invoice.MergeInvoiceFileName);
            }
            if (invoice.MergeInvoiceFilePath == null)
            {
                db.AddInParameter(dbCommand, "mergeInvoiceFilePath", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "mergeInvoiceFilePath", DbType.String, invoice.MergeInvoiceFilePath);
            }
            if (!invoice.MergeInvoiceNumber.HasValue)
            {
                db.AddInParameter(dbCommand, "mergeInvoiceNumber", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "mergeInvoiceNumber", DbType.Int64, invoice.MergeInvoiceNumber);
            }
            if (!invoice.MergeStatus.HasValue)
            {
                db.AddInParameter(dbCommand, "mergeStatus", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "mergeStatus", DbType.Int32, invoice.MergeStatus);
            }
            if (!invoice.StorageCutOffDate.HasValue)
            {
                db.AddInParameter(dbCommand, "storageCutOffDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "storageCutOffDate", DbType.DateTime, invoice.StorageCutOffDate);
            }
            if (!invoice.ParentJobID.HasValue)
            {
                db.AddInParameter(dbCommand, "parentJobID", DbType.Int64);
            }
            else
            {
                db.AddInParameter(dbCommand, "parentJobID", DbType.Int64, invoice.ParentJobID);
            }
            // Money amounts use DbType.Currency, a fixed-point type with four decimal places;
            // totalAmount here, and grossAmount and gstAmount below, are passed without a null
            // check.
            db.AddInParameter(dbCommand, "totalAmount", DbType.Currency, invoice.TotalAmount);
            if (!invoice.Flags.HasValue)
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "flags", DbType.Int32, invoice.Flags);
            }
            // address, shipAddress, siteName and invoiceHeader each get the same null test, so
            // each one can be empty independently of the others.
            if (invoice.Address == null)
            {
                db.AddInParameter(dbCommand, "address", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "address", DbType.String, invoice.Address);
            }
            if (invoice.ShipAddress == null)
            {
                db.AddInParameter(dbCommand, "shipAddress", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "shipAddress", DbType.String, invoice.ShipAddress);
            }
            if (invoice.SiteName == null)
            {
                db.AddInParameter(dbCommand, "siteName", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "siteName", DbType.String, invoice.SiteName);
            }
            if (invoice.InvoiceHeader == null)
            {
                db.AddInParameter(dbCommand, "invoiceHeader", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceHeader", DbType.String, invoice.InvoiceHeader);
            }
            // The property is GSTAmount while the parameter is gstAmount; the mapper below
            // converts between the two spellings.
            db.AddInParameter(dbCommand, "grossAmount", DbType.Currency, invoice.GrossAmount);
            db.AddInParameter(dbCommand, "gstAmount", DbType.Currency, invoice.GSTAmount);
            // exportedToZIGG is declared Int16, the only 16-bit parameter in this command; both
            // branches keep that type.
            if (!invoice.ExportedToZIGG.HasValue)
            {
                db.AddInParameter(dbCommand, "exportedToZIGG", DbType.Int16);
            }
            else
            {
                db.AddInParameter(dbCommand, "exportedToZIGG", DbType.Int16, invoice.ExportedToZIGG);
            }
            // exportedToZIGGOn is tested independently of exportedToZIGG, so nothing here requires
            // the two to be set together.
            if (!invoice.ExportedToZIGGOn.HasValue)
            {
                db.AddInParameter(dbCommand, "exportedToZIGGOn", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "exportedToZIGGOn", DbType.DateTime, invoice.ExportedToZIGGOn);
            }
            if (!invoice.InvoiceGroupID.HasValue)
            {
                db.AddInParameter(dbCommand, "invoiceGroupID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceGroupID", DbType.Int32, invoice.InvoiceGroupID);
            }
            if (!invoice.CurrencyID.HasValue)
            {
                db.AddInParameter(dbCommand, "currencyID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "currencyID", DbType.Int32, invoice.CurrencyID);
            }
            if (!invoice.TargetCurrencyID.HasValue)
            {
                db.AddInParameter(dbCommand, "targetCurrencyID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "targetCurrencyID", DbType.Int32, invoice.TargetCurrencyID);
            }
            // The four rate parameters are added without a null check, unlike currencyID and
            // targetCurrencyID just above, which may be sent empty.
            db.AddInParameter(dbCommand, "targetCurrencyRate", DbType.Currency, invoice.TargetCurrencyRate);
            db.AddInParameter(dbCommand, "targetRateValue", DbType.Currency, invoice.TargetRateValue);
            db.AddInParameter(dbCommand, "globalCurrencyRate", DbType.Currency, invoice.GlobalCurrencyRate);
            db.AddInParameter(dbCommand, "globalRateValue", DbType.Currency, invoice.GlobalRateValue);
            // discount is declared Decimal while discountValue below is declared Currency; each
            // DbType has to agree with the procedure's own parameter type.
            if (!invoice.Discount.HasValue)
            {
                db.AddInParameter(dbCommand, "discount", DbType.Decimal);
            }
            else
            {
                db.AddInParameter(dbCommand, "discount", DbType.Decimal, invoice.Discount);
            }
            if (invoice.DiscountType == null)
            {
                db.AddInParameter(dbCommand, "discountType", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "discountType", DbType.String, invoice.DiscountType);
            }
            if (!invoice.DiscountValue.HasValue)
            {
                db.AddInParameter(dbCommand, "discountValue", DbType.Currency);
            }
            else
            {
                db.AddInParameter(dbCommand, "discountValue", DbType.Currency, invoice.DiscountValue);
            }
            // The parameter name gST keeps its lower-case g and upper-case ST; the mapper matches
            // it exactly, so renaming it here requires the same change in the switch.
            if (!invoice.GST.HasValue)
            {
                db.AddInParameter(dbCommand, "gST", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "gST", DbType.Int32, invoice.GST);
            }
            // invoiceDueDate is not computed from invoiceDate or paymentTerms here; every field is
            // sent exactly as the invoice holds it.
            if (!invoice.InvoiceDueDate.HasValue)
            {
                db.AddInParameter(dbCommand, "invoiceDueDate", DbType.DateTime);
            }
            else
            {
                db.AddInParameter(dbCommand, "invoiceDueDate", DbType.DateTime, invoice.InvoiceDueDate);
            }
            if (invoice.TaxRateCode == null)
            {
                db.AddInParameter(dbCommand, "taxRateCode", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "taxRateCode", DbType.String, invoice.TaxRateCode);
            }
            if (invoice.PaymentTerms == null)
            {
                db.AddInParameter(dbCommand, "paymentTerms", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "paymentTerms", DbType.String, invoice.PaymentTerms);
            }
            if (invoice.FlexInvoiceNumber == null)
            {
                db.AddInParameter(dbCommand, "flexInvoiceNumber", DbType.String);
            }
            else
            {
                db.AddInParameter(dbCommand, "flexInvoiceNumber", DbType.String, invoice.FlexInvoiceNumber);
            }
            // shipClientID may be sent empty, whereas clientID near the top is passed without any
            // null check.
            if (!invoice.ShipClientID.HasValue)
            {
                db.AddInParameter(dbCommand, "shipClientID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(dbCommand, "shipClientID", DbType.Int32, invoice.ShipClientID);
            }
            // The command is returned without being executed and with all parameters attached;
            // running it is left to the caller.
            return dbCommand;
        }
        /// <summary>
        /// Maps DbParameters to business entity property names.
        /// </summary>
        /// <param name="dbParameter">A database parameter.</param>
        /// <returns>The business entity property name that corresponds to the DbParameter passed in.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch does an exact, case-sensitive match on the whole name: "gstAmount"
            // returns "GSTAmount" and "gST" returns "GST", but "GstAmount" or "ClientID" falls
            // through to the default and throws. Every parameter name added in
            // ConstructUpdateCommand has a case here.
            switch (dbParameter)
            {
                // Most cases only capitalise the first letter, for example "active" becomes
                // "Active" and "invoiceConfigID" becomes "InvoiceConfigID".
                case "active":
                    return "Active";
                case "clientID":
                    return "ClientID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "currencyType":
                    return "CurrencyType";
                case "invoiceConfigID":
                    return "InvoiceConfigID";
                case "invoiceDate":
                    return "InvoiceDate";
                case "invoiceFileName":
                    return "InvoiceFileName";
                case "invoiceFilePath":
                    return "InvoiceFilePath";
                case "invoiceID":
                    return "InvoiceID";
                case "invoiceNumber":
                    return "InvoiceNumber";
                case "invoiceStatus":
                    return "InvoiceStatus";
                case "invoiceType":
                    return "InvoiceType";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "locationID":
                    return "LocationID";
                case "mergeDate":
                    return "MergeDate";
                case "mergeInvoiceFileName":
                    return "MergeInvoiceFileName";
                case "mergeInvoiceFilePath":
                    return "MergeInvoiceFilePath";
                case "mergeInvoiceNumber":
                    return "MergeInvoiceNumber";
                case "mergeStatus":
                    return "MergeStatus";
                case "storageCutOffDate":
                    return "StorageCutOffDate";
                // The order of the cases does not have to follow the order in which parameters are
                // added; totalAmount comes before parentJobID here, the reverse of the command.
                case "totalAmount":
                    return "TotalAmount";
                case "parentJobID":
                    return "ParentJobID";
                case "flags":
                    return "Flags";
                case "address":
                    return "Address";
                case "shipAddress":
                    return "ShipAddress";
                case "siteName":
                    return "SiteName";
                case "invoiceHeader":
                    return "InvoiceHeader";
                case "grossAmount":
                    return "GrossAmount";
                // This is one of the few cases that changes more than the first letter, because
                // the property spells GST in capitals.
                case "gstAmount":
                    return "GSTAmount";
                case "exportedToZIGG":
                    return "ExportedToZIGG";
                case "exportedToZIGGOn":
                    return "ExportedToZIGGOn";
                case "invoiceGroupID":
                    return "InvoiceGroupID";
                case "discount":
                    return "Discount";
                case "discountType":
                    return "DiscountType";
                case "discountValue":
                    return "DiscountValue";
                case "gST":
                    return "GST";
                case "invoiceDueDate":
                    return "InvoiceDueDate";
                case "taxRateCode":
                    return "TaxRateCode";
                case "paymentTerms":
                    return "PaymentTerms";
                case "flexInvoiceNumber":
                    return "FlexInvoiceNumber";
                // currencyID and targetCurrencyID sit after flexInvoiceNumber here though they are
                // added earlier; their position has no effect on the lookup.
                case "currencyID":
                    return "CurrencyID";
                case "targetCurrencyID":
                    return "TargetCurrencyID";
                case "targetCurrencyRate":
                    return "TargetCurrencyRate";
                case "targetRateValue":
                    return "TargetRateValue";
                case "globalCurrencyRate":
                    return "GlobalCurrencyRate";
                case "globalRateValue":
                    return "GlobalRateValue";
                case "shipClientID":
                    return "ShipClientID";
                // Any other name, including null or an empty string, ends here with an
                // ArgumentException whose ParamName is the unrecognised name and whose message is
                // the InvalidParameterName resource formatted for the current culture.
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
