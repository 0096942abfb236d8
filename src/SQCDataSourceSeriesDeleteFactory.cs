/*
 * Builds the delete command for one SQCDataSourceSeries by ID, and maps its single parameter name
 * back to the entity property for error reporting.
 */
using System.Data.Common;
using System;
using System.Data;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess 
{ 
	internal sealed class SQCDataSourceSeriesDeleteFactory: IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory<int>
		public DbCommand ConstructDeleteCommand(Database db, int SQCDataSourceSeriesID)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteSQCDataSourceSeries");
			// The ID is the only parameter the delete procedure receives.
			db.AddInParameter(cmd, "SQCDataSourceSeriesID", DbType.Int32, SQCDataSourceSeriesID);
			
			return cmd;
		}
		#endregion
		#region IDbToBusinessEntityNameMapper
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Requires an exact, case-sensitive match; any other name throws ArgumentException.
			if(dbParameter == "SQCDataSourceSeriesID")
			{
				return "SQCDataSourceSeriesID";
			}
			
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
	
}
