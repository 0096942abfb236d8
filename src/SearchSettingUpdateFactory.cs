/*
 * Builds the command for the UpdateSearchSetting stored procedure from a SearchSetting entity,
 * adding one input parameter per property, and maps each parameter name back to its property.
 * Every property is sent, so the procedure always gets all fifteen parameters. The mapper and the
 * command builder share the same fifteen names and must change together.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class SearchSettingUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.SearchSetting>
    {
        public SearchSettingUpdateFactory()
        {
        }

		/// <summary>
		/// Adds fifteen parameters in a fixed order. Each optional property is tested for null and
		/// sent either through the AddInParameter overload without a value or through the one with
		/// a value, so the parameter is declared in both cases.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.SearchSetting searchSetting)
		{
           
            // No null check is made on searchSetting, so a null entity throws at the first
            // property read.
            DbCommand command = db.GetStoredProcCommand("UpdateSearchSetting");

            // The ID is added with no null test, unlike every parameter after it.
            db.AddInParameter(command, "searchSettingID", DbType.Int64, searchSetting.SearchSettingID);
           
            // A null Name takes the overload without a value, so the procedure still receives a
            // name parameter, only without a value from this code.
            if (searchSetting.Name == null)
            {   
                db.AddInParameter(command, "name", DbType.String);
            
            }
             else
            {
                db.AddInParameter(command, "name", DbType.String, searchSetting.Name);
            }
            
            if (searchSetting.Description == null)
            {   
                db.AddInParameter(command, "description", DbType.String);
            
            }
             else
            {
                db.AddInParameter(command, "description", DbType.String, searchSetting.Description);
            }
            
            if (searchSetting.SearchTarget == null)
            {   
                db.AddInParameter(command, "searchTarget", DbType.String);
            
            }
             else
            {
                db.AddInParameter(command, "searchTarget", DbType.String, searchSetting.SearchTarget);
            }
            
            if (searchSetting.SearchModel == null)
            {   
                db.AddInParameter(command, "searchModel", DbType.String);
            
            }
             else
            {
                db.AddInParameter(command, "searchModel", DbType.String, searchSetting.SearchModel);
            }
            
            if (searchSetting.SearchCriteriaJson == null)
            {   
                db.AddInParameter(command, "searchCriteriaJson", DbType.String);
            
            }
             else
            {
                db.AddInParameter(command, "searchCriteriaJson", DbType.String, searchSetting.SearchCriteriaJson);
            }
            
            if (searchSetting.UserName == null)
            {   
                db.AddInParameter(command, "userName", DbType.String);
            
            }
             else
            {
                db.AddInParameter(command, "userName", DbType.String, searchSetting.UserName);
            }
            
            // The numeric, Boolean and date properties follow the same pattern: when null, the
            // parameter is declared without a value rather than sent as zero, false or a date.
            if (searchSetting.UserGroupID == null)
            {   
                db.AddInParameter(command, "userGroupID", DbType.Int32);
            
            }
             else
            {
                db.AddInParameter(command, "userGroupID", DbType.Int32, searchSetting.UserGroupID);
            }
            
            if (searchSetting.LocationID == null)
            {   
                db.AddInParameter(command, "locationID", DbType.Int32);
            
            }
             else
            {
                db.AddInParameter(command, "locationID", DbType.Int32, searchSetting.LocationID);
            }
            
            if (searchSetting.Flags == null)
            {   
                db.AddInParameter(command, "flags", DbType.Int32);
            
            }
             else
            {
                db.AddInParameter(command, "flags", DbType.Int32, searchSetting.Flags);
            }
            
            if (searchSetting.Active == null)
            {   
                db.AddInParameter(command, "active", DbType.Boolean);
            
            }
             else
            {
                db.AddInParameter(command, "active", DbType.Boolean, searchSetting.Active);
            }
            
            // CreatedBy and CreatedOn are sent on update like every other column; this method does
            // not leave them out.
            if (searchSetting.CreatedBy == null)
            {   
                db.AddInParameter(command, "createdBy", DbType.String);
            
            }
             else
            {
                db.AddInParameter(command, "createdBy", DbType.String, searchSetting.CreatedBy);
            }
            
            if (searchSetting.CreatedOn == null)
            {   
                db.AddInParameter(command, "createdOn", DbType.DateTime);
            
            }
             else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, searchSetting.CreatedOn);
            }
            
            if (searchSetting.LastUpdatedBy == null)
            {   
                db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            
            }
             else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, searchSetting.LastUpdatedBy);
            }
            
            if (searchSetting.LastUpdatedOn == null)
            {   
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            
            }
             else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, searchSetting.LastUpdatedOn);
            }

			return command;
		}

        /// <summary>
        /// Maps each lower-camel name from ConstructUpdateCommand to the SearchSetting property,
        /// e.g. "searchCriteriaJson" to "SearchCriteriaJson". Any parameter added to the command
        /// also needs a case here, or the default throws for it.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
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

                // Unknown or differently cased names throw ArgumentException, with the name as the
                // parameter name.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
