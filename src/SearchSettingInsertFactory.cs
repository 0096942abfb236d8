/*
 * Builds the InsertSearchSetting stored procedure call for a new SearchSetting and, once that call
 * has run, copies the generated key back onto the entity. The repository's Add passes this factory
 * to the base Add. If SQL Server raises a validation error, HandleSqlException uses
 * MapDbParameterToBusinessEntityProperty to turn the parameter name in the error message into the
 * matching property. The three methods therefore share one set of parameter names, and the command
 * from ConstructInsertCommand must have executed before SetNewID can read its output.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Globalization;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System.Data.Common;
	/// <summary>
	/// Factory that can return a specific  for the insert action
	/// </summary>
	internal sealed class SearchSettingInsertFactory : IDbToBusinessEntityNameMapper,
		IInsertFactory<SearchSetting>
	{
		/// <summary>
		/// Returns the for insert database operations
		/// </summary>
		/// <param name="db">Database to use when creating DbCommand</param>
		/// <param name="searchSetting">SearchSetting that contains the data to be inserted</param>
		/// <returns>Object that can insert the data</returns>
		public DbCommand ConstructInsertCommand(Database db,SearchSetting searchSetting)
		{
			DbCommand insertCommand = db.GetStoredProcCommand("InsertSearchSetting");
			// Every property becomes an input parameter. A null reference or an empty nullable
			// adds the parameter with no value, so the command carries the same set of names
			// whichever fields are filled.
			if(searchSetting.Name==null)
			{
				db.AddInParameter(insertCommand,"name",DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand,"name",DbType.String,
				    searchSetting.Name);
			}
			if(searchSetting.Description==null)
			{
				db.AddInParameter(insertCommand,"description",DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand,"description",DbType.String,
				    searchSetting.Description);
			}
			if(searchSetting.SearchTarget==null)
			{
				db.AddInParameter(insertCommand,"searchTarget",DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand,"searchTarget",DbType.String,
				    searchSetting.SearchTarget);
			}
			if(searchSetting.SearchModel==null)
			{
				db.AddInParameter(insertCommand,"searchModel",DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand,"searchModel",DbType.String,
				    searchSetting.SearchModel);
			}
			if(searchSetting.SearchCriteriaJson==null)
			{
				db.AddInParameter(insertCommand,"searchCriteriaJson",DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand,"searchCriteriaJson",DbType.String,
				    searchSetting.SearchCriteriaJson);
			}
			if(searchSetting.UserName==null)
			{
				db.AddInParameter(insertCommand,"userName",DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand,"userName",DbType.String,
				    searchSetting.UserName);
			}
			// Value-type fields are nullable, so HasValue rather than a null check picks the
			// branch; the else branch passes the nullable as the value.
			if(!searchSetting.UserGroupID.HasValue)
			{
				db.AddInParameter(insertCommand,"userGroupID",DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand,"userGroupID",DbType.Int32,
					searchSetting.UserGroupID);
			}
			if(!searchSetting.LocationID.HasValue)
			{
				db.AddInParameter(insertCommand,"locationID",DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand,"locationID",DbType.Int32,
					searchSetting.LocationID);
			}
			if(!searchSetting.Flags.HasValue)
			{
				db.AddInParameter(insertCommand,"flags",DbType.Int32);
			}
			else
			{
				db.AddInParameter(insertCommand,"flags",DbType.Int32,
					searchSetting.Flags);
			}
			if(!searchSetting.Active.HasValue)
			{
				db.AddInParameter(insertCommand,"active",DbType.Boolean);
			}
			else
			{
				db.AddInParameter(insertCommand,"active",DbType.Boolean,
					searchSetting.Active);
			}
			if(searchSetting.CreatedBy==null)
			{
				db.AddInParameter(insertCommand,"createdBy",DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand,"createdBy",DbType.String,
				    searchSetting.CreatedBy);
			}
			// CreatedOn and LastUpdatedOn are sent as given; nothing here fills in the current
			// time when they are empty.
			if(!searchSetting.CreatedOn.HasValue)
			{
				db.AddInParameter(insertCommand,"createdOn",DbType.DateTime);
			}
			else
			{
				db.AddInParameter(insertCommand,"createdOn",DbType.DateTime,
					searchSetting.CreatedOn);
			}
			if(searchSetting.LastUpdatedBy==null)
			{
				db.AddInParameter(insertCommand,"lastUpdatedBy",DbType.String);
			}
			else
			{
				db.AddInParameter(insertCommand,"lastUpdatedBy",DbType.String,
				    searchSetting.LastUpdatedBy);
			}
			if(!searchSetting.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(insertCommand,"lastUpdatedOn",DbType.DateTime);
			}
			else
			{
				db.AddInParameter(insertCommand,"lastUpdatedOn",DbType.DateTime,
					searchSetting.LastUpdatedOn);
			}
			// The key is not sent as input. It comes back as an 8-byte Int64 output parameter,
			// which SetNewID reads after execution.
			db.AddOutParameter(insertCommand, "searchSettingID", DbType.Int64, 8);
			return insertCommand;
		}
		/// <summary>
		/// Sets the new ID.
		/// </summary>
		/// <param name="db">The db.</param>
		/// <param name="command">The command.</param>
		/// <param name="searchSetting">The search setting.</param>
		public void SetNewID(Database db, DbCommand command,SearchSetting searchSetting)
		{
			// The output value exists only after the command has executed. The cast unboxes it, so
			// it throws if the value is not a boxed Int64, such as DBNull.
			long newID = (System.Int64)db.GetParameterValue(command, "SearchSettingID");
			// The entity is updated in place, so the caller's object gains its database key.
			searchSetting.SearchSettingID = newID;
		}

		/// <summary>
		/// Maps a <see cref="SearchSetting"/> property name to a parameter in <see cref="DbCommand" />.
		/// </summary>
		/// <param name="dbParameter">The name of the <see cref="DbParameter"/> in the command.</param>
		/// <returns>The name of the <see cref="SearchSetting"/> property. If the parameter cannot be mapped then
		/// ArgumentException is thrown.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Maps the camelCase parameter names above back to property names. For example, a
			// validation message whose text before the first colon is userGroupID yields
			// UserGroupID for the validation exception.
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
				case "searchCriteriaJson":
					return "SearchCriteriaJson";
				case "userName":
					return "UserName";
				case "userGroupID":
					return "UserGroupID";
				case "locationID":
					return "LocationID";
				case "flags":
					return "Flags";
				case "active":
					return "Active";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				default:
					// An unlisted name throws ArgumentException here. When this is called from
					// HandleSqlException, that exception surfaces instead of the validation
					// exception.
					throw new ArgumentException
						(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
			}
		}
	}
}
