/*
 * Reads every form setting type row through the parameterless 'get all' stored procedure. The
 * selection factory builds the command, and the domain factory converts whichever reader row is
 * current into a FormSettingType. The repository's GetAllFromFormSettingType pairs the two through
 * Find.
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
    internal class GetAllFromFormSettingTypeFactory: IDomainObjectFactory<FormSettingType>
    {
        /// <summary>
        /// Seven columns are looked up by name and copied only when not NULL. A NULL
        /// FormSettingTypeName leaves that property as the constructor left it, while Flags and the
        /// audit fields are still read. Each named column must exist in the result set.
        /// </summary>
        public FormSettingType Construct(IDataReader reader)
        {

    		FormSettingType formSettingType = new FormSettingType();
    		int ordFormSettingTypeID = reader.GetOrdinal("FormSettingTypeID");
    		if(!reader.IsDBNull(ordFormSettingTypeID))
    		{
    			formSettingType.FormSettingTypeID = reader.GetInt32(ordFormSettingTypeID);
    		}
    		int ordFormSettingTypeName = reader.GetOrdinal("FormSettingTypeName");
    		if(!reader.IsDBNull(ordFormSettingTypeName))
    		{
    			formSettingType.FormSettingTypeName = reader.GetString(ordFormSettingTypeName);
    		}
    		int ordFlags = reader.GetOrdinal("Flags");
    		if(!reader.IsDBNull(ordFlags))
    		{
    			formSettingType.Flags = reader.GetInt32(ordFlags);
    		}
    		int ordCreatedOn = reader.GetOrdinal("CreatedOn");
    		if(!reader.IsDBNull(ordCreatedOn))
    		{
    			formSettingType.CreatedOn = reader.GetDateTime(ordCreatedOn);
    		}
    		int ordCreatedBy = reader.GetOrdinal("CreatedBy");
    		if(!reader.IsDBNull(ordCreatedBy))
    		{
    			formSettingType.CreatedBy = reader.GetString(ordCreatedBy);
    		}
    		int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
    		if(!reader.IsDBNull(ordLastUpdatedOn))
    		{
    			formSettingType.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
    		}
    		int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
    		if(!reader.IsDBNull(ordLastUpdatedBy))
    		{
    			formSettingType.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
    		}
    		return formSettingType;
        }
    }

    internal sealed class GetAllFromFormSettingTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
    		// No parameters are added, so the NullableIdentity argument has no effect on the
    		// query.
    		return db.GetStoredProcCommand("GetAllFromFormSettingType");
        }

        /// <summary>
        /// Always throws, since this command has no parameter names to map.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
