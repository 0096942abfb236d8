/*
 * Turns a GetSQCDataSourceSeriesSearchIdentity into the search stored procedure command, with one
 * input parameter per identity property. It also maps those parameter names back to property
 * names. For example, "pageSize" maps back to "PageSize".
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
	internal sealed class GetSQCDataSourceSeriesSearchSelectionFactory: ISelectionFactory<GetSQCDataSourceSeriesSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectFactory<GetSQCDataSourceSeriesSearchIdentity>
		/// <summary>
		/// Every parameter is added on each call, even when its value is null, so the procedure
		/// always receives all nine.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, GetSQCDataSourceSeriesSearchIdentity domainObject)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetSQCDataSourceSeriesSearch");
			db.AddInParameter(cmd, "sQCDataSourceSeriesID", DbType.Int32, domainObject.SQCDataSourceSeriesID);
			db.AddInParameter(cmd, "sQCDataSourceID", DbType.Int32, domainObject.SQCDataSourceID);
			db.AddInParameter(cmd, "name", DbType.String, domainObject.Name);
			db.AddInParameter(cmd, "dataPointTypeID", DbType.Int32, domainObject.DataPointTypeID);
			db.AddInParameter(cmd, "columnName", DbType.String, domainObject.ColumnName);
			db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
			
			return cmd;
		}
		#endregion
		#region IDbToBusinessEntityNameMapper
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Names are matched case-sensitively as written, with a lowercase first letter. For
			// example, "sQCDataSourceID" returns "SQCDataSourceID", while "SQCDataSourceID" falls
			// through to the default case.
			switch(dbParameter)
			{
				case "sQCDataSourceSeriesID":
					return "SQCDataSourceSeriesID";
				case "sQCDataSourceID":
					return "SQCDataSourceID";
				case "name":
					return "Name";
				case "dataPointTypeID":
					return "DataPointTypeID";
				case "columnName":
					return "ColumnName";
				case "flags":
					return "Flags";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					// Any name that ConstructSelectCommand does not add is rejected with
					// ArgumentException, with the offending name passed as the exception's
					// parameter name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
	
}
