/*
 * Reads form-to-form-source-setting link rows through the parameterless 'get all' stored
 * procedure. The selection factory builds a command with no parameters. The domain factory turns
 * the reader's current row into one FormFormSourceSetting. Construct never advances the reader, so
 * it converts only the row the caller has positioned it on.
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
    internal class GetAllFromFormFormSourceSettingFactory: IDomainObjectFactory<FormFormSourceSetting>
    {
        /// <summary>
        /// Each column is located by name, not by position, so column order in the result set does
        /// not matter, but every named column must be present. A NULL column skips its assignment
        /// and leaves the property as the new object set it. For example, a NULL CreatedBy leaves
        /// CreatedBy unassigned while the other seven fields are still read.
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

    internal sealed class GetAllFromFormFormSourceSettingSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// nullableIdentity is not used; it only fits ISelectionFactory's signature.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
    		return db.GetStoredProcCommand("GetAllFromFormFormSourceSetting");
        }

        /// <summary>
        /// The command has no parameters, so every name is rejected with ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
