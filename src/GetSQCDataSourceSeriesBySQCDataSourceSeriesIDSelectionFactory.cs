/*
 * Creates the command for the stored procedure that fetches one SQCDataSourceSeries by its ID. It
 * also maps that procedure's single parameter name back to the entity property.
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
	internal sealed class GetSQCDataSourceSeriesBySQCDataSourceSeriesIDSelectionFactory: ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region ISelectFactory<Int32>
		public DbCommand ConstructSelectCommand(Database db, int SQCDataSourceSeriesID)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetSQCDataSourceSeriesBySQCDataSourceSeriesID");
			// SQCDataSourceSeriesID is the only parameter added, and it is the only name the
			// mapper below recognises.
			db.AddInParameter(cmd, "SQCDataSourceSeriesID", DbType.Int32, SQCDataSourceSeriesID);
			
			return cmd;
		}
		#endregion
		#region IDbToBusinessEntityNameMapper
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The one parameter maps to the identically named property; any other name throws
			// ArgumentException.
			if(dbParameter == "SQCDataSourceSeriesID")
			{
				return "SQCDataSourceSeriesID";
			}
			
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
	
}
