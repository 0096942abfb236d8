namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	/// <summary>
	/// <para>
	/// Provides an implementation of the creation of data store specific objects that is required
	/// to update a record for <see cref="InvoiceConfig"/>.
	/// </para>
	/// </summary>
	/// <remarks>
	/// <para>
	/// The DORNEVIO data access layer generator was used to autogenerate code for this class. Please refer to
	/// the class documentation for the <see cref="RepositoryGenerator"/> class to get details of the
	/// code generator default strategy that was employed to produce the code given below.
	/// </para>
	/// </remarks>
	internal class InvoiceConfigUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<InvoiceConfig>
	{
		/// <summary>
		/// <para>
		/// Constructs the <see cref="DbCommand"/> for updating the record specified by
		/// <paramref name="invoiceConfig"/> in the data store.
		/// </para>
		/// </summary>
		/// <param name="db"><see cref="Database"/> against which set and select statements need to be executed.</param>
		/// <param name="invoiceConfig"><see cref="InvoiceConfig"/> instance denoting the record that needs to be updated in the
		/// data store.</param>
		/// <returns>
		/// An instance of <see cref="DbCommand"/> for updating the record.
		/// </returns>
		[System.CodeDom.Compiler.GeneratedCode("DORNEVIO", "1.2")]
		public DbCommand ConstructUpdateCommand(Database db, InvoiceConfig invoiceConfig)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateInvoiceConfig");
			if(invoiceConfig.AccountNum == null)
			{
				db.AddInParameter(dbCommand, "accountNum", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "accountNum", DbType.String, invoiceConfig.AccountNum);
			}
			if(invoiceConfig.BankName == null)
			{
				db.AddInParameter(dbCommand, "bankName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "bankName", DbType.String, invoiceConfig.BankName);
			}
			if(invoiceConfig.BSBNum == null)
			{
				db.AddInParameter(dbCommand, "bSBNum", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "bSBNum", DbType.String, invoiceConfig.BSBNum);
			}
			if(invoiceConfig.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, invoiceConfig.CreatedBy);
			}
			if(!invoiceConfig.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, invoiceConfig.CreatedOn);
			}
			if(invoiceConfig.EFTPaymentTo == null)
			{
				db.AddInParameter(dbCommand, "eFTPaymentTo", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "eFTPaymentTo", DbType.String, invoiceConfig.EFTPaymentTo);
			}
			db.AddInParameter(dbCommand, "endDate", DbType.DateTime, invoiceConfig.EndDate);
			if(invoiceConfig.FaxNumber == null)
			{
				db.AddInParameter(dbCommand, "faxNumber", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "faxNumber", DbType.String, invoiceConfig.FaxNumber);
			}
			db.AddInParameter(dbCommand, "invoiceConfigID", DbType.Int32, invoiceConfig.InvoiceConfigID);
			if(invoiceConfig.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, invoiceConfig.LastUpdatedBy);
			}
			if(!invoiceConfig.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, invoiceConfig.LastUpdatedOn);
			}
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, invoiceConfig.LocationID);
			if(invoiceConfig.PhoneNumber == null)
			{
				db.AddInParameter(dbCommand, "phoneNumber", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "phoneNumber", DbType.String, invoiceConfig.PhoneNumber);
			}
			db.AddInParameter(dbCommand, "startDate", DbType.DateTime, invoiceConfig.StartDate);
			if(!invoiceConfig.StorageDaysAllowance.HasValue)
			{
				db.AddInParameter(dbCommand, "storageDaysAllowance", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbCommand, "storageDaysAllowance", DbType.Int32, invoiceConfig.StorageDaysAllowance);
			}
			return dbCommand;
		}

		/// <summary>
		/// <para>
		/// Maps database stored procedure or query parameter names to business entity property names that they're related to.
		/// </para>
		/// </summary>
		/// <param name="dbParameter">A database parameter name.</param>
		/// <returns>
		/// <para>
		/// A business entity property name that matches the specified <paramref name="dbParameter"/>.
		/// </para>
		/// </returns>
		/// <exception cref="ArgumentException">
		/// <para>
		/// Thrown when the specified <paramref name="dbParameter"/> cannot be mapped back to a business entity property.
		/// </para>
		/// </exception>
		[System.CodeDom.Compiler.GeneratedCode("DORNEVIO", "1.2")]
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "accountNum":
					return "AccountNum";
				case "bankName":
					return "BankName";
				case "bSBNum":
					return "BSBNum";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "eFTPaymentTo":
					return "EFTPaymentTo";
				case "endDate":
					return "EndDate";
				case "faxNumber":
					return "FaxNumber";
				case "invoiceConfigID":
					return "InvoiceConfigID";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "phoneNumber":
					return "PhoneNumber";
				case "startDate":
					return "StartDate";
				case "storageDaysAllowance":
					return "StorageDaysAllowance";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
