/*
 * Builds the GetChartConfigurationTestItemByChartConfigurationTestItemID stored-procedure command
 * with the requested ID as its one Int64 parameter. Unlike the update command's camelCase names,
 * this parameter keeps the PascalCase ChartConfigurationTestItemID, and the mapper returns it as
 * the same-named property. Any other name throws ArgumentException.
 */
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetChartConfigurationTestItemByChartConfigurationTestItemIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, long ChartConfigurationTestItemID)
		{
			DbCommand command = db.GetStoredProcCommand("GetChartConfigurationTestItemByChartConfigurationTestItemID");
			db.AddInParameter(command, "ChartConfigurationTestItemID", DbType.Int64, ChartConfigurationTestItemID);
			return command;
		}
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "ChartConfigurationTestItemID":
					return "ChartConfigurationTestItemID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
