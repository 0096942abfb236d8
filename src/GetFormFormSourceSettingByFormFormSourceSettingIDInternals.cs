/*
 * Fetches a single form-to-form-source-setting link row by its integer key. The selection factory
 * builds the stored-procedure command with that key as its one input parameter. The domain factory
 * converts the current reader row into a FormFormSourceSetting, and the mapper translates the
 * parameter name for validation errors.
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
    internal sealed class GetFormFormSourceSettingByFormFormSourceSettingIDFactory: IDomainObjectFactory<FormFormSourceSetting>
    {
        /// <summary>
        /// Reads the same eight columns as the 'get all' factory, each by name, and assigns a
        /// property only when its column is not NULL. A row with a NULL FormID, for instance,
        /// yields an object whose FormID keeps its initial value. Construct does not move the
        /// reader, so it handles only the current row.
        /// </summary>
        public FormFormSourceSetting Construct(IDataReader reader)
        {

    		FormFormSourceSetting formFormSourceSetting = new FormFormSourceSetting();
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

    internal sealed class GetFormFormSourceSettingByFormFormSourceSettingIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int FormFormSourceSettingID)
        {
    		DbCommand dbCommand = db.GetStoredProcCommand("GetFormFormSourceSettingByFormFormSourceSettingID");
    		// The parameter name is written in Pascal case, and the mapper below matches only that
    		// exact spelling.
    		db.AddInParameter(dbCommand, "FormFormSourceSettingID", DbType.Int32, FormFormSourceSettingID);
    		return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
    		switch(dbParameter)
    		{
    			case "FormFormSourceSettingID" : return "FormFormSourceSettingID";
    		}
            // Any name other than the exact key parameter name raises ArgumentException.
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
