/*
 * Builds the update command for an existing contract invoice calculation and maps its procedure
 * parameter names back to entity properties for HandleSqlException. Its parameters mirror the
 * insert factory's, except that the ID is an input that selects the row rather than an output.
 * Nothing is read back after execution.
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
	internal class ContractInvoiceCalculationUpdateFactory
		: IDbToBusinessEntityNameMapper
		, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation>
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "We don't want to force developers to have to derive from UpdateFactory")]
		public ContractInvoiceCalculationUpdateFactory()
            : base()
        {
		}

		public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.ContractInvoiceCalculation contractInvoiceCalculation)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateContractInvoiceCalculation");
			// The ID is sent as an input here, so the entity must hold the ID of the row being
			// changed.
			db.AddInParameter(command, @"contractInvoiceCalculationID" , DbType.Int32, contractInvoiceCalculation.ContractInvoiceCalculationID );
			db.AddInParameter(command, @"contractID" , DbType.Int32, contractInvoiceCalculation.ContractID );
			db.AddInParameter(command, @"workTypeID" , DbType.Int32, contractInvoiceCalculation.WorkTypeID );
			db.AddInParameter(command, @"costItemCategoryID" , DbType.Int32, contractInvoiceCalculation.CostItemCategoryID );
			db.AddInParameter(command, @"invoiceCalcConfigDetailID" , DbType.Int32, contractInvoiceCalculation.InvoiceCalcConfigDetailID );
			// A null CreatedBy becomes DBNull.Value, so the procedure receives SQL NULL.
			if (contractInvoiceCalculation.CreatedBy == null)
			{
				db.AddInParameter(command, @"createdBy" , DbType.String, DBNull.Value );
			}
			else
			{
				db.AddInParameter(command, @"createdBy" , DbType.String, contractInvoiceCalculation.CreatedBy );
			}			
			// A CreatedOn with no value is sent as DBNull.Value; otherwise the date is passed.
			if (!contractInvoiceCalculation.CreatedOn.HasValue)
			{
				db.AddInParameter(command, @"createdOn" , DbType.DateTime, DBNull.Value );
			}
			else
			{
				db.AddInParameter(command, @"createdOn" , DbType.DateTime, contractInvoiceCalculation.CreatedOn );
			}			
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
			// Same keys as the insert factory's mapper, matched case-sensitively. Renaming a
			// parameter in ConstructUpdateCommand without updating its case here turns validation
			// errors on it into ArgumentException.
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
					case "createdBy":
						return "CreatedBy";
					case "createdOn":
						return "CreatedOn";
					default:
						throw new ArgumentException(string.Format(
							CultureInfo.CurrentCulture,
							GenericResources.InvalidParameterName), dbParameter);
				}
		}
	}
}
