/*
 * Supports a filtered, paged and sorted search over form-to-form-source-setting link rows. Callers
 * pack the optional filters, plus currentPage, pageSize and sortBy, into a
 * GetFormFormSourceSettingSearchIdentity. The selection factory copies each of its seven
 * properties into a stored-procedure parameter. The domain factory turns each result row into a
 * FormFormSourceSetting that also carries the RCount column. The mapper translates parameter names
 * back to identity property names for validation errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;


namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetFormFormSourceSettingSearchFactory: IDomainObjectFactory<FormFormSourceSetting>
    {
        /// <summary>
        /// Unlike the by-ID and 'get all' factories, this one also reads RCount, so the search
        /// procedure's result set must include that column alongside the eight entity columns.
        /// Every column is fetched by name and copied only when not NULL.
        /// </summary>
        public FormFormSourceSetting Construct(IDataReader reader)
        {

    		FormFormSourceSetting formFormSourceSetting = new FormFormSourceSetting();

    		int ordRCount = reader.GetOrdinal("RCount");
    		if(!reader.IsDBNull(ordRCount))
    		{
    			formFormSourceSetting.RCount = reader.GetInt32(ordRCount);
    		}
    		int ordFormFormSourceSettingID = reader.GetOrdinal("FormFormSourceSettingID");
    		if(!reader.IsDBNull(ordFormFormSourceSettingID))
    		{
    			formFormSourceSetting.FormFormSourceSettingID = reader.GetInt32(ordFormFormSourceSettingID);
    		}
    		int ordFormSourceSettingID = reader.GetOrdinal("FormSourceSettingID");
    		if(!reader.IsDBNull(ordFormSourceSettingID))
    		{
    			formFormSourceSetting.FormSourceSettingID = reader.GetInt32(ordFormSourceSettingID);
    		}
    		int ordFormID = reader.GetOrdinal("FormID");
    		if(!reader.IsDBNull(ordFormID))
    		{
    			formFormSourceSetting.FormID = reader.GetInt32(ordFormID);
    		}
    		int ordFlags = reader.GetOrdinal("Flags");
    		if(!reader.IsDBNull(ordFlags))
    		{
    			formFormSourceSetting.Flags = reader.GetInt32(ordFlags);
    		}
    		int ordCreatedOn = reader.GetOrdinal("CreatedOn");
    		if(!reader.IsDBNull(ordCreatedOn))
    		{
    			formFormSourceSetting.CreatedOn = reader.GetDateTime(ordCreatedOn);
    		}
    		int ordCreatedBy = reader.GetOrdinal("CreatedBy");
    		if(!reader.IsDBNull(ordCreatedBy))
    		{
    			formFormSourceSetting.CreatedBy = reader.GetString(ordCreatedBy);
    		}
    		int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
    		if(!reader.IsDBNull(ordLastUpdatedOn))
    		{
    			formFormSourceSetting.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
    		}
    		int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
    		if(!reader.IsDBNull(ordLastUpdatedBy))
    		{
    			formFormSourceSetting.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
    		}

            return formFormSourceSetting;
        }
    }

    /// <summary>
    /// Holds the search arguments as one object, because ConstructSelectCommand receives a single
    /// value. Every filter is nullable and nothing here validates it, so the identity stores
    /// exactly what the constructor receives.
    /// </summary>
    internal class GetFormFormSourceSettingSearchIdentity
    {

        /// <summary>
        /// Each argument is copied into the property of the same name, and nulls are kept as nulls.
        /// </summary>
        public GetFormFormSourceSettingSearchIdentity(int? formFormSourceSettingID, int? formSourceSettingID, int? formID, int? flags, int? currentPage, int? pageSize, string sortBy)

        {
            FormFormSourceSettingID = formFormSourceSettingID;
            FormSourceSettingID = formSourceSettingID;
            FormID = formID;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }

        public int? FormFormSourceSettingID
        {
            get;
            set;
        }

        public int? FormSourceSettingID
        {
            get;
            set;
        }

        public int? FormID
        {
            get;
            set;
        }

        public int? Flags
        {
            get;
            set;
        }

        public int? CurrentPage
        {
            get;
            set;
        }

        public int? PageSize
        {
            get;
            set;
        }

        public string SortBy
        {
            get;
            set;
        }
    }

    internal sealed class GetFormFormSourceSettingSearchSelectionFactory : ISelectionFactory<GetFormFormSourceSettingSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Parameters follow the order of the identity's constructor arguments, and null properties
        /// are handed to AddInParameter as null. For example, a search with only formID 7 and
        /// pageSize 20 sends 7 and 20, with the other five parameters null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetFormFormSourceSettingSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetFormFormSourceSettingSearch");
            db.AddInParameter(dbCommand, "formFormSourceSettingID", DbType.Int32, domainObject.FormFormSourceSettingID);
            db.AddInParameter(dbCommand, "formSourceSettingID", DbType.Int32, domainObject.FormSourceSettingID);
            db.AddInParameter(dbCommand, "formID", DbType.Int32, domainObject.FormID);
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // sortBy is the only string parameter, and its text is passed on without any check
            // here.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// Covers all seven parameters built above; any other name raises ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "formFormSourceSettingID": return "FormFormSourceSettingID";
                case "formSourceSettingID": return "FormSourceSettingID";
                case "formID": return "FormID";
                case "flags": return "Flags";
                case "currentPage": return "CurrentPage";
                case "pageSize": return "PageSize";
                case "sortBy": return "SortBy";
            }
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
