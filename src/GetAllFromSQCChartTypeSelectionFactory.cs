/*
 * Builds the command for the GetAllFromSQCChartType stored procedure, which gets no parameters, so
 * the NullableIdentity argument is not read.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Supplies a method that constructs a select statement for a generic SQCChartType.
	/// </summary>
	sealed class GetAllFromSQCChartTypeSelectionFactory : ISelectionFactory<NullableIdentity> , IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db , NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand( "GetAllFromSQCChartType" );
		}
		
		/// <summary>
		/// The command has no parameters, so no database name can be mapped and every call throws
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
