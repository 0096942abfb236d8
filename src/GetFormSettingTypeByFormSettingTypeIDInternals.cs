/*
 * Loads one form setting type by its integer key. The selection factory adds the key as the stored
 * procedure's only input parameter, and the domain factory builds a FormSettingType from the
 * current reader row. The repository's GetFormSettingTypeByFormSettingTypeID pairs the two through
 * FindOne.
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
    internal sealed class GetFormSettingTypeByFormSettingTypeIDFactory: IDomainObjectFactory<FormSettingType>
    {
        /// <summary>
        /// Copies seven columns, each looked up by name, and a NULL value skips the assignment. For
        /// a row with a NULL LastUpdatedBy, the returned entity keeps its initial LastUpdatedBy
        /// while the other six properties are filled. The reader is not advanced here.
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

    internal sealed class GetFormSettingTypeByFormSettingTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int FormSettingTypeID)
        {
    		DbCommand dbCommand = db.GetStoredProcCommand("GetFormSettingTypeByFormSettingTypeID");
    		// The parameter is spelled in Pascal case, matching the single case in the mapper
    		// below; the delete command uses the same spelling.
    		db.AddInParameter(dbCommand, "FormSettingTypeID", DbType.Int32, FormSettingTypeID);
    		return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
    		switch(dbParameter)
    		{
    			case "FormSettingTypeID" : return "FormSettingTypeID";
    		}
            // Any other name, such as the camel-case 'formSettingTypeID', raises
            // ArgumentException.
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
