namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Globalization;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System.Data.Common;
	/// <summary>
	/// ISelectionFactory implementation for GetSearchSettingSearch
	/// </summary>
	internal sealed class GetSearchSettingSearchSelectionFactory : ISelectionFactory<GetSearchSettingSearchIdentity>,
		IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Construct the <see cref="DbCommand" /> used to select single or many <see cref="SearchSetting"/>.
		/// </summary>
		/// <param name="db">Database to use when creating DbCommand.</param>
		/// <param name="domainObject">Object containing data to select with.</param>
		/// <returns>DbCommand used to select rows or single row from the database.</returns>
		public DbCommand ConstructSelectCommand(Database db,GetSearchSettingSearchIdentity domainObject)
		{
			// All twelve parameters are always added, null or not, so the procedure sees the same
			// parameter set on every call.
			DbCommand command = db.GetStoredProcCommand("GetSearchSettingSearch");
			// Parameter names here are camel case, unlike the single-row lookup; the mapper below
			// must use the same spelling.
			db.AddInParameter(command,"searchSettingID",DbType.Int64,
				domainObject.SearchSettingID);
			db.AddInParameter(command,"name",DbType.String,
				domainObject.Name);
			db.AddInParameter(command,"description",DbType.String,
				domainObject.Description);
			db.AddInParameter(command,"searchTarget",DbType.String,
				domainObject.SearchTarget);
			db.AddInParameter(command,"searchModel",DbType.String,
				domainObject.SearchModel);
			db.AddInParameter(command,"userName",DbType.String,
				domainObject.UserName);
			db.AddInParameter(command,"userGroupID",DbType.Int32,
				domainObject.UserGroupID);
			db.AddInParameter(command,"locationID",DbType.Int32,
				domainObject.LocationID);
			// A null Active filter is sent as a null parameter, not as false.
			db.AddInParameter(command,"active",DbType.Boolean,
				domainObject.Active);
			db.AddInParameter(command,"currentPage",DbType.Int32,
				domainObject.CurrentPage);
			db.AddInParameter(command,"pageSize",DbType.Int32,
				domainObject.PageSize);
			// SortBy goes to the procedure as a plain string parameter.
			db.AddInParameter(command,"sortBy",DbType.String,
				domainObject.SortBy);
			return command;
		}

		/// <summary>
		/// Maps a <see cref="SearchSetting"/> property name to a <see cref="DbCommand" /> parameter name.
		/// </summary>
		/// <param name="dbParameter">The name of the <see cref="DbParameter"/> in the command.</param>
		/// <returns>The name of the <see cref="SearchSetting"/> property. If the parameter cannot be mapped then
		/// ArgumentException is thrown.</returns>
		/// <exception cref="ArgumentException">Thrown when the business entity property could not be mapped.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Names are matched case-sensitively against the names added above; SearchCriteriaJson
			// and Flags are not search parameters, so they have no case here.
			switch (dbParameter)
			{
				case "searchSettingID":
					return "SearchSettingID";
				case "name":
					return "Name";
				case "description":
					return "Description";
				case "searchTarget":
					return "SearchTarget";
				case "searchModel":
					return "SearchModel";
				case "userName":
					return "UserName";
				case "userGroupID":
					return "UserGroupID";
				case "locationID":
					return "LocationID";
				case "active":
					return "Active";
				case "currentPage":
					return "CurrentPage";
				case "pageSize":
					return "PageSize";
				case "sortBy":
					return "SortBy";
				default:
					// An unknown name throws ArgumentException with the name as the parameter
					// name.
					throw new ArgumentException
						(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
			}
		}
	}
}
