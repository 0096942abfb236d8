/*
 * Selection factory for reading every contract invoice calculation. It wraps the parameterless
 * stored procedure GetAllFromContractInvoiceCalculation, and its name mapper has no parameters to
 * map.
 */
using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetAllFromContractInvoiceCalculationSelectionFactory
		: ISelectionFactory<NullableIdentity>
		, IDbToBusinessEntityNameMapper
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "We don't want to force developers to have to derive from SelectionFactory")]
		public GetAllFromContractInvoiceCalculationSelectionFactory()
			: base()
		{
		}

		/// <summary>
		/// nullableIdentity is not read and no parameters are added; the command is returned
		/// unexecuted.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromContractInvoiceCalculation");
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
			// Since the command has no parameters, every name, including null, throws
			// ArgumentException. HandleSqlException therefore can't map a validation error from
			// this procedure.
			throw new ArgumentException(string.Format(
				CultureInfo.CurrentCulture,
				GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
