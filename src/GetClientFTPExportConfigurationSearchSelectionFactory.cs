/*
 * Turns a GetClientFTPExportConfigurationSearchIdentity into a call to the search stored
 * procedure, with one input parameter per identity property. It also maps those parameter names
 * back to identity property names when a database validation error names one.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetClientFTPExportConfigurationSearchSelectionFactory : ISelectionFactory<GetClientFTPExportConfigurationSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructSelectCommand(Database db, GetClientFTPExportConfigurationSearchIdentity domainObject)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetClientFTPExportConfigurationSearch");

			// Each property is passed straight through, nulls included, without the HasValue
			// branch that the insert and update factories use.
			db.AddInParameter(cmd, "clientFTPExportConfigurationID", DbType.Int32, domainObject.ClientFTPExportConfigurationID);
			db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(cmd, "clientID", DbType.Int32, domainObject.ClientID);
			db.AddInParameter(cmd, "ftp_UserName", DbType.String, domainObject.Ftp_UserName);
			db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
			// Paging and sort values are not checked for range or format here, so a page size of 0
			// or a negative page number reaches the procedure unchanged.
			db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);

			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "clientFTPExportConfigurationID":
					return "ClientFTPExportConfigurationID";
				case "locationID":
					return "LocationID";
				case "clientID":
					return "ClientID";
				case "ftp_UserName":
					return "Ftp_UserName";
				case "active":
					return "Active";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					{
						throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
					}
			}
		}
	}
}
