/*
 * Turns a FormSourceSetting into an InsertFormSourceSetting stored procedure command, then copies
 * the key the procedure generates back into the entity. ConstructInsertCommand declares each input
 * plus the key as an output. SetNewID reads that output from the same command, so it must run
 * after the command has executed. The name mapper turns a parameter name reported in a database
 * validation error into the matching entity property.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class FormSourceSettingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<FormSourceSetting>
	{
		#region Public Methods

		public DbCommand ConstructInsertCommand( Database db, FormSourceSetting formSourceSetting )
		{
			DbCommand command = db.GetStoredProcCommand("InsertFormSourceSetting");

			// The type ID is added without a null check, unlike the optional properties below.
			db.AddInParameter(command, "formSettingTypeID", DbType.Int32, formSourceSetting.FormSettingTypeID);
			
			// Each optional property chooses between two overloads: when it is null the parameter
			// is declared with no value, otherwise the value is attached. Either way the parameter
			// list is the same.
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

			// Size 4 is the width of an Int32; SetNewID later reads this output as the new key.
			db.AddOutParameter(command, "formSourceSettingID", DbType.Int32, 4);
			
			return command;
		}

		public void SetNewID( Database db, DbCommand command, FormSourceSetting formSourceSetting )
		{
			// The output only holds a value once the command has executed; a DBNull output would
			// make the unboxing cast throw InvalidCastException.
			int ID = (int)db.GetParameterValue(command, "FormSourceSettingID");
			formSourceSetting.FormSourceSettingID = ID;
		}

		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// Names are matched case-sensitively. A validation error naming "flags" maps to
			// "Flags", while "Flags" or any unlisted name falls through to the exception.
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

            // The resource message is formatted with no arguments, and the unmatched name becomes
            // the exception's parameter name.
            throw new ArgumentException( string.Format( CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName ), dbParameter );
        }

		#endregion Public Methods
    }
}
