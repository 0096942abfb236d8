/*
 * Converts a FormSubType into an InsertFormSubType stored procedure command and copies the
 * generated key back into the entity after the command has run. ConstructInsertCommand declares
 * the six inputs plus the key as an output. SetNewID reads that output from the same command. The
 * name mapper translates parameter names reported in database validation errors into entity
 * property names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class FormSubTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<FormSubType>
	{
		#region Public Methods

		public DbCommand ConstructInsertCommand( Database db, FormSubType formSubType )
		{
			DbCommand command = db.GetStoredProcCommand("InsertFormSubType");

			// Each nullable property uses the overload without a value when null and the one with
			// its value otherwise, so all six inputs are declared either way.
			if( formSubType.FormSubTypeName == null )
				db.AddInParameter(command, "formSubTypeName", DbType.String);
			else
				db.AddInParameter(command, "formSubTypeName", DbType.String, formSubType.FormSubTypeName);
			
			if( formSubType.Flags == null )
				db.AddInParameter(command, "flags", DbType.Int32);
			else
				db.AddInParameter(command, "flags", DbType.Int32, formSubType.Flags);
			
			if( formSubType.CreatedOn == null )
				db.AddInParameter(command, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", DbType.DateTime, formSubType.CreatedOn);
			
			if( formSubType.CreatedBy == null )
				db.AddInParameter(command, "createdBy", DbType.String);
			else
				db.AddInParameter(command, "createdBy", DbType.String, formSubType.CreatedBy);
			
			if( formSubType.LastUpdatedOn == null )
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, formSubType.LastUpdatedOn);
			
			if( formSubType.LastUpdatedBy == null )
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, formSubType.LastUpdatedBy);

			// This is an Int32 output of size 4, the width of the type; SetNewID reads it after
			// execution.
			db.AddOutParameter(command, "formSubTypeID", DbType.Int32, 4);
			
			return command;
		}

		public void SetNewID( Database db, DbCommand command, FormSubType formSubType )
		{
			// Only meaningful after the command has executed; a DBNull output would make the
			// unboxing cast throw InvalidCastException.
			int ID = (int)db.GetParameterValue(command, "FormSubTypeID");
			formSubType.FormSubTypeID = ID;
		}

		public string MapDbParameterToBusinessEntityProperty( string dbParameter )
		{
			// Names are matched case-sensitively against the camelCase names declared above. For
			// example, "formSubTypeName" gives "FormSubTypeName", and an unlisted name throws.
			switch( dbParameter )
			{
				case "formSubTypeID":
                    return "FormSubTypeID";
				case "formSubTypeName":
                    return "FormSubTypeName";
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
