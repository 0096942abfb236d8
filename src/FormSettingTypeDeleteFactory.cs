/*
 * Builds the stored-procedure command that deletes one form setting type by its integer key. It
 * also maps that procedure's single parameter name back to an entity property, so the repository
 * can report validation errors against the right field.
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
    internal sealed class FormSettingTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int FormSettingTypeID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteFormSettingType");
            db.AddInParameter(dbCommand, "FormSettingTypeID", DbType.Int32, FormSettingTypeID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "FormSettingTypeID" : return "FormSettingTypeID";
            }
            // Any other name, including one that differs only in letter case, is rejected with
            // ArgumentException, because the switch compares exact strings.
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
