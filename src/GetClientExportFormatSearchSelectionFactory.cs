using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;



namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Constructs a command using the passed in Database to search the records in the LIMS database.
	/// </summary>
	internal sealed class GetClientExportFormatSearchSelectionFactory : ISelectionFactory<GetClientExportFormatSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Initializes an instance of the <see cref="GetClientExportFormatSearchSelectionFactory"/> class.
		/// </summary>
		public GetClientExportFormatSearchSelectionFactory()
		{
		}

		/// <summary>
		/// Builds a database command for retrieving the records in a data entity from a database that match the passed in search criteria.
		/// </summary>
		/// <param name="db">The Database that will build the command.</param>
		/// <param name="domainObject">The search criteria, paging and sort order.</param>
		/// <returns>The built command.</returns>
		public DbCommand ConstructSelectCommand(Database db, GetClientExportFormatSearchIdentity domainObject)
		{
			// Every criterion is always added, even when its value is null. The procedure receives
			// all nine parameters and has to treat null as "not filtered" or "default".
			DbCommand dbCommand;
			
			dbCommand = db.GetStoredProcCommand(
			   "GetClientExportFormatSearch");
			
			db.AddInParameter(
			dbCommand,
			"clientExportFormatID",
			DbType.Int32,
			domainObject.ClientExportFormatID);
			db.AddInParameter(
			dbCommand,
			"locationID",
			DbType.Int32,
			domainObject.LocationID);
			db.AddInParameter(
			dbCommand,
			"clientID",
			DbType.Int32,
			domainObject.ClientID);
			db.AddInParameter(
			dbCommand,
			"transmissionTypeFlag",
			DbType.Int32,
			domainObject.TransmissionTypeFlag);
			db.AddInParameter(
			dbCommand,
			"exportFileType",
			DbType.String,
			domainObject.ExportFileType);
			db.AddInParameter(
			dbCommand,
			"active",
			DbType.Boolean,
			domainObject.Active);
			// CurrentPage and PageSize are passed as given; the procedure decides page numbering
			// and what a null or zero page size means.
			db.AddInParameter(
			dbCommand,
			"currentPage",
			DbType.Int32,
			domainObject.CurrentPage);
			db.AddInParameter(
			dbCommand,
			"pageSize",
			DbType.Int32,
			domainObject.PageSize);
			// SortBy is a free string handed on to the procedure as is.
			db.AddInParameter(
			dbCommand,
			"sortBy",
			DbType.String,
			domainObject.SortBy);

			return dbCommand;
		}

		/// <summary>
		/// Maps the name of a parameter in the underlying database to the name 
		/// of the associated property on each business entity created by this factory.
		/// </summary>
		/// <param name="dbParameter">The name of a parameter in the underlying database.</param>
		/// <returns>The name of the associated business entity property.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// CurrentPage, PageSize and SortBy are mapped even though they are paging and sort
			// options rather than entity fields, so a validation error on them still gets a name.
			switch(dbParameter)
			{
				case "clientExportFormatID": return "ClientExportFormatID";
				case "locationID": return "LocationID";
				case "clientID": return "ClientID";
				case "transmissionTypeFlag": return "TransmissionTypeFlag";
				case "exportFileType": return "ExportFileType";
				case "active": return "Active";
				case "currentPage": return "CurrentPage";
				case "pageSize": return "PageSize";
				case "sortBy": return "SortBy";
				default:
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
				}
			}
		}
	}
