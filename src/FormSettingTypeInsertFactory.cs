/*
 * Builds the command that inserts a form setting type through a stored procedure. It copies six
 * entity properties into input parameters and declares an integer output parameter for the new
 * key. After the command has run, SetNewID reads that output value and writes it onto the same
 * entity, so the order is construct, execute, then SetNewID. The name mapper turns the procedure's
 * camel-case parameter names into property names for validation errors raised by the repository.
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
    internal sealed class FormSettingTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<FormSettingType>
    {
        public DbCommand ConstructInsertCommand(Database db, FormSettingType formSettingType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("InsertFormSettingType");
		    db.AddInParameter(dbCommand, "formSettingTypeName", DbType.String, formSettingType.FormSettingTypeName);
		    db.AddInParameter(dbCommand, "flags", DbType.Int32, formSettingType.Flags);
		    db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, formSettingType.CreatedOn);
		    db.AddInParameter(dbCommand, "createdBy", DbType.String, formSettingType.CreatedBy);
		    db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, formSettingType.LastUpdatedOn);
		    db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, formSettingType.LastUpdatedBy);
		    // The procedure fills this parameter; its size of 4 is the byte width of an Int32.
		    db.AddOutParameter(dbCommand, "formSettingTypeID", DbType.Int32, 4);
            return dbCommand;
        }

        public void SetNewID(Database db, DbCommand command, FormSettingType formSettingType)
        {
            // The cast unboxes straight to int, so a DBNull value here would throw
            // InvalidCastException.
            int formSettingTypeID = (int) db.GetParameterValue(command, "FormSettingTypeID");
            formSettingType.FormSettingTypeID = formSettingTypeID;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
			    case "formSettingTypeID"	: return "FormSettingTypeID";
			    case "formSettingTypeName"	: return "FormSettingTypeName";
			    case "flags"				: return "Flags";
			    case "createdOn"			: return "CreatedOn";
			    case "createdBy"			: return "CreatedBy";
			    case "lastUpdatedOn"		: return "LastUpdatedOn";
			    case "lastUpdatedBy"		: return "LastUpdatedBy";
            }
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
