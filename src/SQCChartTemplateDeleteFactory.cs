/*
 * Creates the DeleteSQCChartTemplate stored procedure command for one template ID and maps that
 * single parameter name for error reporting. SQCChartTemplateRepository.Remove uses it through
 * IDeleteFactory<Int16>.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Supplies a method that constructs a delete statement for a generic SQCChartTemplate.
	/// </summary>
	sealed class SQCChartTemplateDeleteFactory : IDeleteFactory<Int16> , IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db , Int16 SQCChartTemplateID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand( "DeleteSQCChartTemplate" );
			// The ID is sent as DbType.Int16, matching the Int16 key that the repository's Remove
			// method and the insert factory's output parameter use.
			db.AddInParameter( dbCommand , "SQCChartTemplateID" , DbType.Int16 , SQCChartTemplateID );
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if (dbParameter == "SQCChartTemplateID")
				return "SQCChartTemplateID";

			else throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
