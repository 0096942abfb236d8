/*
 * Builds the UpdateFormSourceSetting stored procedure command from a FormSourceSetting and maps
 * parameter names from database validation errors back to entity property names. The repository's
 * Save passes it to the base class to run, and reuses it as the mapper when a SqlException
 * arrives. Unlike the insert factory, it sends the key as an ordinary input and has no output
 * parameter or SetNewID step.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class FormSourceSettingUpdateFactory
		: IDbToBusinessEntityNameMapper,
		IUpdateFactory<FormSourceSetting>
	{
		#region Public Methods

		public DbCommand ConstructUpdateCommand( Database db, FormSourceSetting formSourceSetting )
		{
			DbCommand command = db.GetStoredProcCommand("UpdateFormSourceSetting");

			// The key and the type ID are added without null checks.
			db.AddInParameter(command, "formSourceSettingID", DbType.Int32, formSourceSetting.FormSourceSettingID);
			db.AddInParameter(command, "formSettingTypeID", DbType.Int32, formSourceSetting.FormSettingTypeID);
			
			// A null optional property is declared through the overload without a value, so the
			// parameter list stays the same whether or not a value is set.
			if( formSourceSetting.Setting == null )
				db.AddInParameter(command, "setting", DbType.String);
			else
				db.AddInParameter(command, "setting", DbType.String, formSourceSetting.Setting);
			
			if( formSourceSetting.Flags == null )
				db.AddInParameter(command, "flags", DbType.Int32);
			else
				db.AddInParameter(command, "flags", DbType.Int32, formSourceSetting.Flags);
			
			if( formSourceSetting.CreatedOn == null )
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", DbType.DateTime, formSourceSetting.CreatedOn);
			
			if( formSourceSetting.CreatedBy == null )
				db.AddInParameter(command, "createdBy", DbType.String);
			else
				db.AddInParameter(command, "createdBy", DbType.String, formSourceSetting.CreatedBy);
			
			if( formSourceSetting.LastUpdatedOn == null )
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, formSourceSetting.LastUpdatedOn);
			
			if( formSourceSetting.LastUpdatedBy == null )
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, formSourceSetting.LastUpdatedBy);
			
			return command;
		}

		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// This is the same case-sensitive table as in the insert factory. "lastUpdatedBy" maps
			// to "LastUpdatedBy", and any other spelling falls through to the ArgumentException
			// with the raw name as its parameter name.
			switch( dbParameter )
			{
				case "formSourceSettingID":
                    return "FormSourceSettingID";
				case "formSettingTypeID":
                    return "FormSettingTypeID";
				case "setting":
                    return "Setting";
				case "flags":
                    return "Flags";
				case "createdOn":
                    return "CreatedOn";
				case "createdBy":
                    return "CreatedBy";
				case "lastUpdatedOn":
                    return "LastUpdatedOn";
				case "lastUpdatedBy":
                    return "LastUpdatedBy";
            }

            throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName ), dbParameter );
        }

		#endregion Public Methods
    }
}
