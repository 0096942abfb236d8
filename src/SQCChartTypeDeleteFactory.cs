/*
 * Creates the DeleteSQCChartType stored procedure command for an Int32 chart type ID, and maps its
 * one parameter name back to the property for error reporting.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Supplies a method that constructs a delete statement for a generic SQCChartType.
	/// </summary>
	sealed class SQCChartTypeDeleteFactory : IDeleteFactory<Int32> , IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db , Int32 SQCChartTypeID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand( "DeleteSQCChartType" );
			db.AddInParameter( dbCommand , "SQCChartTypeID" , DbType.Int32 , SQCChartTypeID );
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only the exact name SQCChartTypeID is accepted; any other name, including the
			// camel-case form the search factory uses, throws ArgumentException.
			if (dbParameter == "SQCChartTypeID")
				return "SQCChartTypeID";

			else throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
