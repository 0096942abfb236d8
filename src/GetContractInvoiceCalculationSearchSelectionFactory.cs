/*
 * Turns a GetContractInvoiceCalculationSearchIdentity into a call of
 * GetContractInvoiceCalculationSearch with eight inputs. It also maps those inputs' names back to
 * identity properties for HandleSqlException. The repository builds the identity and pairs this
 * factory with GetContractInvoiceCalculationSearchFactory to read the rows.
 */
using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetContractInvoiceCalculationSearchSelectionFactory
		: ISelectionFactory<GetContractInvoiceCalculationSearchIdentity>
		, IDbToBusinessEntityNameMapper
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "We don't want to force developers to have to derive from SelectionFactory")]
		public GetContractInvoiceCalculationSearchSelectionFactory()
			: base()
		{
		}

		/// <summary>
		/// domainObject is dereferenced without a check, so a null identity throws
		/// NullReferenceException.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetContractInvoiceCalculationSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetContractInvoiceCalculationSearch");
			// Every ID filter is added as an Int32 input whether or not it holds a value.
			db.AddInParameter(command, @"contractInvoiceCalculationID", DbType.Int32, domainObject.ContractInvoiceCalculationID );
			db.AddInParameter(command, @"contractID", DbType.Int32, domainObject.ContractID );
			db.AddInParameter(command, @"workTypeID", DbType.Int32, domainObject.WorkTypeID );
			db.AddInParameter(command, @"costItemCategoryID", DbType.Int32, domainObject.CostItemCategoryID );
			db.AddInParameter(command, @"invoiceCalcConfigDetailID", DbType.Int32, domainObject.InvoiceCalcConfigDetailID );
			// Page number and page size are forwarded as given; any paging arithmetic belongs to
			// the procedure.
			db.AddInParameter(command, @"currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, @"pageSize", DbType.Int32, domainObject.PageSize);
			// sortBy is sent as a plain string input.
			db.AddInParameter(command, @"sortBy", DbType.String, domainObject.SortBy);
			return command;
		}
		
		/// <summary>
		/// MUST be kept in sync with MapDbParameterToBusinessEntityProperty.
		/// </summary>
		/// <param name="dbParameter">name of the database parameter</param>
		/// <returns>corresponding entity property name</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
			Justification = "dbParameter passes directly into switch and is never null.")]
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Covers all eight names added above, including paging and sort, so a validation error
			// on any of them maps to a property; for example, "pageSize" gives "PageSize". Names
			// are matched case-sensitively.
			switch (dbParameter) 
				{
					case "contractInvoiceCalculationID":
						return "ContractInvoiceCalculationID";
					case "contractID":
						return "ContractID";
					case "workTypeID":
						return "WorkTypeID";
					case "costItemCategoryID":
						return "CostItemCategoryID";
					case "invoiceCalcConfigDetailID":
						return "InvoiceCalcConfigDetailID";
					case "currentPage":
						return "CurrentPage";
					case "pageSize":
						return "PageSize";
					case "sortBy":
						return "SortBy";
					default:
						throw new ArgumentException(string.Format(
							CultureInfo.CurrentCulture,
							GenericResources.InvalidParameterName), dbParameter);
				}
		}
	}
}
