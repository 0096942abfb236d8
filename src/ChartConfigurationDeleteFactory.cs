/*
 * Builds the stored-procedure command that deletes one chart configuration by its Int64 key. It
 * also maps that command's single database parameter name back to the entity property of the same
 * name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ChartConfigurationDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper
    {
		public DbCommand ConstructDeleteCommand(Database db, Int64 ChartConfigurationID) 
		{ 
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteChartConfiguration");
			db.AddInParameter(dbCommand, "ChartConfigurationID", System.Data.DbType.Int64, ChartConfigurationID);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "ChartConfigurationID":
					return "ChartConfigurationID";
				default:
					// Any other name throws ArgumentException carrying the resource message, with
					// the unknown name as the exception's parameter name.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
