/*
 * Builds the parameterised command for the GetInvoiceSearch stored procedure from a
 * GetInvoiceSearchIdentity, and maps procedure parameter names back to Invoice property names.
 * InvoiceRepository.GetInvoiceSearch creates this factory and hands it to Find together with a
 * row-mapping factory. On a SqlException the repository passes this same instance to
 * HandleSqlException, which calls the mapper to name the property behind a validation error.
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
internal sealed class GetInvoiceSearchSelectionFactory : ISelectionFactory<GetInvoiceSearchIdentity>, IDbToBusinessEntityNameMapper
{
#region ISelectionFactory Members

	public GetInvoiceSearchSelectionFactory()
	{
	}

	/// <summary>
	/// Each identity field becomes an input parameter under the name the procedure declares. A
	/// renamed or retyped procedure parameter must therefore be changed both here and in the mapper
	/// below.
	/// </summary>
	public DbCommand ConstructSelectCommand(Database db, GetInvoiceSearchIdentity domainObject)
	{
		DbCommand dbCommand = db.GetStoredProcCommand("GetInvoiceSearch");
		db.AddInParameter(dbCommand, "invoiceID", DbType.Int32, domainObject.InvoiceID);
		db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
		db.AddInParameter(dbCommand, "invoiceDate", DbType.DateTime, domainObject.InvoiceDate);
		db.AddInParameter(dbCommand, "invoiceConfigID", DbType.Int32, domainObject.InvoiceConfigID);
		// invoiceNumber and mergeInvoiceNumber are sent as 64-bit integers, unlike the 32-bit ID
		// parameters around them.
		db.AddInParameter(dbCommand, "invoiceNumber", DbType.Int64, domainObject.InvoiceNumber);
		db.AddInParameter(dbCommand, "clientID", DbType.Int32, domainObject.ClientID);
		db.AddInParameter(dbCommand, "totalAmount", DbType.Decimal, domainObject.TotalAmount);
		db.AddInParameter(dbCommand, "invoiceStatus", DbType.Int32, domainObject.InvoiceStatus);
		db.AddInParameter(dbCommand, "currencyType", DbType.String, domainObject.CurrencyType);
		db.AddInParameter(dbCommand, "mergeStatus", DbType.Int32, domainObject.MergeStatus);
		db.AddInParameter(dbCommand, "invoiceType", DbType.String, domainObject.InvoiceType);
		db.AddInParameter(dbCommand, "mergeInvoiceNumber", DbType.Int64, domainObject.MergeInvoiceNumber);
		db.AddInParameter(dbCommand, "storageCutOffDate", DbType.DateTime, domainObject.StorageCutOffDate);
		db.AddInParameter(dbCommand, "mergeDate", DbType.DateTime, domainObject.MergeDate);
		db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
		db.AddInParameter(dbCommand, "parentJobID", DbType.Int64, domainObject.ParentJobID);
		db.AddInParameter(dbCommand, "invoiceDueDate", DbType.DateTime, domainObject.InvoiceDueDate);
		return dbCommand;
}

    /// <summary>
    /// Turns a camel-case procedure parameter name into the matching Invoice property name; for
    /// example "storageCutOffDate" gives "StorageCutOffDate". Matching is exact and case-sensitive,
    /// and a null name has no case of its own, so it falls to the default branch.
    /// </summary>
    public string MapDbParameterToBusinessEntityProperty(string dbParameter)
    {
    switch (dbParameter) {
	case "invoiceID":
		return "InvoiceID";
	case "locationID":
		return "LocationID";
	case "invoiceDate":
		return "InvoiceDate";
	case "invoiceConfigID":
		return "InvoiceConfigID";
	case "invoiceNumber":
		return "InvoiceNumber";
	case "clientID":
		return "ClientID";
	case "totalAmount":
		return "TotalAmount";
	case "invoiceStatus":
		return "InvoiceStatus";
	case "currencyType":
		return "CurrencyType";
	case "mergeStatus":
		return "MergeStatus";
	case "invoiceType":
		return "InvoiceType";
	case "mergeInvoiceNumber":
		return "MergeInvoiceNumber";
	case "storageCutOffDate":
		return "StorageCutOffDate";
	case "mergeDate":
		return "MergeDate";
	case "active":
		return "Active";
	case "parentJobID":
		return "ParentJobID";
	case "invoiceDueDate":
		return "InvoiceDueDate";
	case "taxRateCode":
		return "TaxRateCode";
	default:
			// The unknown name is passed as the paramName of the ArgumentException, so the caller
			// gets an exception rather than a fallback property name.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
 	}

#endregion
}
}
