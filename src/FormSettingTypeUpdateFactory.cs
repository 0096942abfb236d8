/*
 * Builds the command that updates an existing form setting type through a stored procedure,
 * sending the key and the six other entity properties as input parameters. It also maps the
 * procedure's parameter names to entity property names for validation errors. The key is an input
 * here, whereas the insert command declares it as an output.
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
    internal class FormSettingTypeUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<FormSettingType>
    {
        public DbCommand ConstructUpdateCommand(Database db, FormSettingType formSettingType)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("UpdateFormSettingType");
		    // The entity's current key is sent to the procedure, so it must already hold the key
		    // of the row being changed.
		    db.AddInParameter(dbCommand, "formSettingTypeID", DbType.Int32, formSettingType.FormSettingTypeID);
		    db.AddInParameter(dbCommand, "formSettingTypeName", DbType.String, formSettingType.FormSettingTypeName);
		    db.AddInParameter(dbCommand, "flags", DbType.Int32, formSettingType.Flags);
		    db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, formSettingType.CreatedOn);
		    db.AddInParameter(dbCommand, "createdBy", DbType.String, formSettingType.CreatedBy);
		    db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, formSettingType.LastUpdatedOn);
		    db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, formSettingType.LastUpdatedBy);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
			    case "formSettingTypeID" : return "FormSettingTypeID";
			    case "formSettingTypeName" : return "FormSettingTypeName";
			    case "flags" : return "Flags";
			    case "createdOn" : return "CreatedOn";
			    case "createdBy" : return "CreatedBy";
			    case "lastUpdatedOn" : return "LastUpdatedOn";
			    case "lastUpdatedBy" : return "LastUpdatedBy";
            }
            // Lookup is case-sensitive, so the Pascal-case 'FormSettingTypeID' used by the delete
            // command is not accepted here.
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
