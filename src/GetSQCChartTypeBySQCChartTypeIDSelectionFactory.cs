/*
 * Prepares the GetSQCChartTypeBySQCChartTypeID stored procedure call with the requested ID, and
 * maps that one parameter name back to the entity property when an error names it.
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
	/// Supplies a method that constructs a select statement for a generic SQCChartType.
	/// </summary>
	sealed class GetSQCChartTypeBySQCChartTypeIDSelectionFactory : ISelectionFactory<Int32> , IDbToBusinessEntityNameMapper
	{		
		public DbCommand ConstructSelectCommand(Database db , Int32 SQCChartTypeID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand( "GetSQCChartTypeBySQCChartTypeID" );
			// This parameter name is the exact text that MapDbParameterToBusinessEntityProperty
			// accepts, so an error naming it maps to SQCChartTypeID; any other name throws.
			db.AddInParameter( dbCommand , "SQCChartTypeID" , DbType.Int32 , SQCChartTypeID );
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "SQCChartTypeID")
				return "SQCChartTypeID";

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
