/*
 * Selection factory that fetches one contract invoice calculation by ID; the repository pairs it
 * with the matching row factory. Its mapper covers the one parameter the command declares.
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
	internal sealed class GetContractInvoiceCalculationByContractInvoiceCalculationIDSelectionFactory
		: ISelectionFactory<int>
		, IDbToBusinessEntityNameMapper
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "We don't want to force developers to have to derive from SelectionFactory")]
		public GetContractInvoiceCalculationByContractInvoiceCalculationIDSelectionFactory()
			: base()
		{
		}

	    /// <summary>
	    /// Wraps the by-ID stored procedure and returns the command unexecuted.
	    /// </summary>
	    public DbCommand ConstructSelectCommand(Database db, int ContractInvoiceCalculationID)
		{
			DbCommand command = db.GetStoredProcCommand("GetContractInvoiceCalculationByContractInvoiceCalculationID");
			// The Pascal-cased parameter name must match the mapper's case exactly because the
			// switch below is case-sensitive.
			db.AddInParameter(command, "ContractInvoiceCalculationID", DbType.Int32, ContractInvoiceCalculationID);
			return command;
		}

		/// <summary>
		/// MUST be kept in sync with MapDbParameterToBusinessEntityProperty.
		/// </summary>
		/// <param name="dbParameter">name of the database parameter</param>
		/// <returns>corresponding entity property name</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "dbParameter passes directly into switch and is never null.")]
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only "ContractInvoiceCalculationID" maps; any other name or null throws
			// ArgumentException.
			switch (dbParameter) 
				{
					case "ContractInvoiceCalculationID":
						return "ContractInvoiceCalculationID";
					default:
						throw new ArgumentException(string.Format(
							CultureInfo.CurrentCulture,
							GenericResources.InvalidParameterName), dbParameter);
				}
		}
	}
}
