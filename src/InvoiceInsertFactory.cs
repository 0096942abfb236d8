/*
 * Builds the InsertInvoice stored-procedure command from an Invoice, reads back the invoice ID the
 * database generates, and maps procedure parameter names to Invoice property names for error
 * reporting. ConstructInsertCommand must run first, because it creates the command along with its
 * invoiceID output parameter. The command is then executed, and only after that can SetNewID copy
 * the generated ID into the same Invoice. InvoiceRepository.Add creates this factory and passes it
 * to the base insert routine. On a SqlException it also passes the factory to HandleSqlException,
 * which uses the mapper.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	
internal sealed class InvoiceInsertFactory : IInsertFactory<Invoice>, IDbToBusinessEntityNameMapper
{
#region IInsertFactory Members

	public InvoiceInsertFactory()
	{
	}

	/// <summary>
	/// Adds one parameter per Invoice field, each under the procedure's own parameter name.
	/// Reference-type and Nullable fields are tested first so that an absent value goes out as
	/// null. Fields with no test, such as Active, ClientID and InvoiceDate, are sent exactly as
	/// they stand. Adding or renaming a procedure parameter means changing both this method and the
	/// mapper below.
	/// </summary>
	public DbCommand ConstructInsertCommand(Database db, Invoice invoice)
	{
		DbCommand dbCommand = db.GetStoredProcCommand("InsertInvoice");
		db.AddInParameter(dbCommand, "active", DbType.Boolean, invoice.Active);
		db.AddInParameter(dbCommand, "clientID", DbType.Int32, invoice.ClientID);

		// A null CreatedBy goes out as a null parameter value; otherwise the string itself is
		// sent. Every string field below follows the same pattern.
		if (null == invoice.CreatedBy)
			db.AddInParameter(dbCommand, "createdBy", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "createdBy", DbType.String, invoice.CreatedBy);

		// A Nullable field with no value becomes a null parameter value. When it has a value,
		// boxing the Nullable yields the underlying DateTime, so the parameter receives the plain
		// value. The same holds for every HasValue check below.
		if (false == invoice.CreatedOn.HasValue)
			db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, null);
		else
			db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, invoice.CreatedOn);

		if (null == invoice.CurrencyType)
			db.AddInParameter(dbCommand, "currencyType", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "currencyType", DbType.String, invoice.CurrencyType);

		db.AddInParameter(dbCommand, "invoiceConfigID", DbType.Int32, invoice.InvoiceConfigID);
		db.AddInParameter(dbCommand, "invoiceDate", DbType.DateTime, invoice.InvoiceDate);

		if (null == invoice.InvoiceFileName)
			db.AddInParameter(dbCommand, "invoiceFileName", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "invoiceFileName", DbType.String, invoice.InvoiceFileName);

		if (null == invoice.InvoiceFilePath)
			db.AddInParameter(dbCommand, "invoiceFilePath", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "invoiceFilePath", DbType.String, invoice.InvoiceFilePath);

		// set OUT parameter (for identity field)
		db.AddOutParameter(dbCommand, "invoiceID", DbType.Int32, invoice.InvoiceID);

		// invoiceNumber is sent as a 64-bit integer. The invoiceID parameter added just before it
		// is an output: the procedure fills it and SetNewID reads it later.
		if (false == invoice.InvoiceNumber.HasValue)
			db.AddInParameter(dbCommand, "invoiceNumber", DbType.Int64, null);
		else
			db.AddInParameter(dbCommand, "invoiceNumber", DbType.Int64, invoice.InvoiceNumber);

		db.AddInParameter(dbCommand, "invoiceStatus", DbType.Int32, invoice.InvoiceStatus);

		if (null == invoice.InvoiceType)
			db.AddInParameter(dbCommand, "invoiceType", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "invoiceType", DbType.String, invoice.InvoiceType);

		if (null == invoice.LastUpdatedBy)
			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, invoice.LastUpdatedBy);

		if (false == invoice.LastUpdatedOn.HasValue)
			db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, null);
		else
			db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, invoice.LastUpdatedOn);

		db.AddInParameter(dbCommand, "locationID", DbType.Int32, invoice.LocationID);

		if (false == invoice.MergeDate.HasValue)
			db.AddInParameter(dbCommand, "mergeDate", DbType.DateTime, null);
		else
			db.AddInParameter(dbCommand, "mergeDate", DbType.DateTime, invoice.MergeDate);

		if (null == invoice.MergeInvoiceFileName)
			db.AddInParameter(dbCommand, "mergeInvoiceFileName", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "mergeInvoiceFileName", DbType.String, invoice.MergeInvoiceFileName);

		if (null == invoice.MergeInvoiceFilePath)
			db.AddInParameter(dbCommand, "mergeInvoiceFilePath", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "mergeInvoiceFilePath", DbType.String, invoice.MergeInvoiceFilePath);

		if (false == invoice.MergeInvoiceNumber.HasValue)
			db.AddInParameter(dbCommand, "mergeInvoiceNumber", DbType.Int64, null);
		else
			db.AddInParameter(dbCommand, "mergeInvoiceNumber", DbType.Int64, invoice.MergeInvoiceNumber);

		if (false == invoice.MergeStatus.HasValue)
			db.AddInParameter(dbCommand, "mergeStatus", DbType.Int32, null);
		else
			db.AddInParameter(dbCommand, "mergeStatus", DbType.Int32, invoice.MergeStatus);

		if (false == invoice.StorageCutOffDate.HasValue)
			db.AddInParameter(dbCommand, "storageCutOffDate", DbType.DateTime, null);
		else
			db.AddInParameter(dbCommand, "storageCutOffDate", DbType.DateTime, invoice.StorageCutOffDate);

		// totalAmount, grossAmount, gstAmount and the four rate values are typed DbType.Currency.
		// By contrast, discount below is DbType.Decimal. The declared DbType is what the provider
		// uses to convert each value.
		db.AddInParameter(dbCommand, "totalAmount", DbType.Currency, invoice.TotalAmount);

		if (false == invoice.ParentJobID.HasValue)
			db.AddInParameter(dbCommand, "parentJobID", DbType.Int64, null);
		else
			db.AddInParameter(dbCommand, "parentJobID", DbType.Int64, invoice.ParentJobID);

		if (false == invoice.Flags.HasValue)
			db.AddInParameter(dbCommand, "flags", DbType.Int32, null);
		else
			db.AddInParameter(dbCommand, "flags", DbType.Int32, invoice.Flags);

		if (null == invoice.Address)
			db.AddInParameter(dbCommand, "address", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "address", DbType.String, invoice.Address);

		if (null == invoice.ShipAddress)
			db.AddInParameter(dbCommand, "shipAddress", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "shipAddress", DbType.String, invoice.ShipAddress);

		if (null == invoice.SiteName)
			db.AddInParameter(dbCommand, "siteName", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "siteName", DbType.String, invoice.SiteName);

		if (null == invoice.InvoiceHeader)
			db.AddInParameter(dbCommand, "invoiceHeader", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "invoiceHeader", DbType.String, invoice.InvoiceHeader);

		// The gross and GST amounts have no null test, so each is always sent with whatever value
		// the Invoice holds.
		db.AddInParameter(dbCommand, "grossAmount", DbType.Currency, invoice.GrossAmount);
		db.AddInParameter(dbCommand, "gstAmount", DbType.Currency, invoice.GSTAmount);

		// exportedToZIGG is the only 16-bit integer parameter in this command.
		if (false == invoice.ExportedToZIGG.HasValue)
			db.AddInParameter(dbCommand, "exportedToZIGG", DbType.Int16, null);
		else
			db.AddInParameter(dbCommand, "exportedToZIGG", DbType.Int16, invoice.ExportedToZIGG);

		if (false == invoice.ExportedToZIGGOn.HasValue)
			db.AddInParameter(dbCommand, "exportedToZIGGOn", DbType.DateTime, null);
		else
			db.AddInParameter(dbCommand, "exportedToZIGGOn", DbType.DateTime, invoice.ExportedToZIGGOn);

		if (false == invoice.InvoiceGroupID.HasValue)
			db.AddInParameter(dbCommand, "invoiceGroupID", DbType.Int32, null);
		else
			db.AddInParameter(dbCommand, "invoiceGroupID", DbType.Int32, invoice.InvoiceGroupID);

		if (false == invoice.CurrencyID.HasValue)
			db.AddInParameter(dbCommand, "currencyID", DbType.Int32, null);
		else
			db.AddInParameter(dbCommand, "currencyID", DbType.Int32, invoice.CurrencyID);

		if (false == invoice.TargetCurrencyID.HasValue)
			db.AddInParameter(dbCommand, "targetCurrencyID", DbType.Int32, null);
		else
			db.AddInParameter(dbCommand, "targetCurrencyID", DbType.Int32, invoice.TargetCurrencyID);

		// The four rate fields are passed without a HasValue test, so each goes out exactly as it
		// stands on the Invoice.
		db.AddInParameter(dbCommand, "targetCurrencyRate", DbType.Currency, invoice.TargetCurrencyRate);
		db.AddInParameter(dbCommand, "targetRateValue", DbType.Currency, invoice.TargetRateValue);
		db.AddInParameter(dbCommand, "globalCurrencyRate", DbType.Currency, invoice.GlobalCurrencyRate);
		db.AddInParameter(dbCommand, "globalRateValue", DbType.Currency, invoice.GlobalRateValue);

		if (false == invoice.Discount.HasValue)
			db.AddInParameter(dbCommand, "discount", DbType.Decimal, null);
		else
			db.AddInParameter(dbCommand, "discount", DbType.Decimal, invoice.Discount);

		if (null == invoice.DiscountType)
			db.AddInParameter(dbCommand, "discountType", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "discountType", DbType.String, invoice.DiscountType);

		if (false == invoice.DiscountValue.HasValue)
			db.AddInParameter(dbCommand, "discountValue", DbType.Currency, null);
		else
			db.AddInParameter(dbCommand, "discountValue", DbType.Currency, invoice.DiscountValue);

		// The procedure parameter is spelled "gST". The mapper's "gST" case must keep that exact
		// spelling to resolve to the GST property.
		if (false == invoice.GST.HasValue)
			db.AddInParameter(dbCommand, "gST", DbType.Int32, null);
		else
			db.AddInParameter(dbCommand, "gST", DbType.Int32, invoice.GST);

		if (false == invoice.InvoiceDueDate.HasValue)
			db.AddInParameter(dbCommand, "invoiceDueDate", DbType.DateTime, null);
		else
			db.AddInParameter(dbCommand, "invoiceDueDate", DbType.DateTime, invoice.InvoiceDueDate);

		if (null == invoice.TaxRateCode)
			db.AddInParameter(dbCommand, "taxRateCode", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "taxRateCode", DbType.String, invoice.TaxRateCode);

		if (null == invoice.PaymentTerms)
			db.AddInParameter(dbCommand, "paymentTerms", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "paymentTerms", DbType.String, invoice.PaymentTerms);

		if (null == invoice.FlexInvoiceNumber)
			db.AddInParameter(dbCommand, "flexInvoiceNumber", DbType.String, null);
		else
			db.AddInParameter(dbCommand, "flexInvoiceNumber", DbType.String, invoice.FlexInvoiceNumber);

		if (false == invoice.ShipClientID.HasValue)
			db.AddInParameter(dbCommand, "shipClientID", DbType.Int32, null);
		else
			db.AddInParameter(dbCommand, "shipClientID", DbType.Int32, invoice.ShipClientID);


		// The command is returned unexecuted. The caller runs it and then passes the same command
		// to SetNewID.
		return dbCommand;
	}

 	/// <summary>
 	/// Reads the invoiceID output parameter from the executed command and stores it on the Invoice
 	/// that was inserted, so the caller's object carries its new key. It must receive the same
 	/// command ConstructInsertCommand built, and only after execution; before that, the output
 	/// parameter holds no value from the procedure.
 	/// </summary>
 	public void SetNewID(Database db, DbCommand command, Invoice invoice)
 	{
 		// The direct (int) cast unboxes the parameter value. If the procedure left the output as
 		// DBNull, the cast throws InvalidCastException rather than yielding zero.
 		int invoiceID = (int) (db.GetParameterValue(command, "invoiceID"));
 		invoice.InvoiceID = invoiceID;
 	}

	/// <summary>
	/// Turns a procedure parameter name into the Invoice property it came from; for example
	/// "gstAmount" gives "GSTAmount" and "exportedToZIGGOn" gives "ExportedToZIGGOn".
	/// HandleSqlException uses this to name the property behind a validation error raised by the
	/// procedure. Matching is exact and case-sensitive.
	/// </summary>
	public string MapDbParameterToBusinessEntityProperty(string dbParameter)
	{
		// Every parameter that ConstructInsertCommand adds has a case here except the invoiceID
		// output.
		switch (dbParameter)
		{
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
			
			case "gstAmount":
				return "GSTAmount";
			
			case "exportedToZIGG":
				return "ExportedToZIGG";
			
			case "exportedToZIGGOn":
				return "ExportedToZIGGOn";
			
			case "invoiceGroupID":
				return "InvoiceGroupID";
			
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

			case "shipClientID":
				return "ShipClientID";
			
			default:
				// An unrecognised name, "invoiceID" included, raises ArgumentException with that
				// name as paramName. Inside HandleSqlException, this exception escapes in place of
				// the validation exception being built.
				throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}

#endregion
}
}
