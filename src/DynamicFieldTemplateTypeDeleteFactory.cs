/*
 * Builds the stored-procedure command that deletes one dynamic field template type by its integer
 * key. It also translates the procedure's only parameter name back to an entity property name, so
 * database validation errors can be reported against the entity.
 */
using System;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class DynamicFieldTemplateTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, int dynamicFieldTemplateTypeID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteDynamicFieldTemplateType");
            db.AddInParameter(cmd, "dynamicFieldTemplateTypeID", System.Data.DbType.Int32, dynamicFieldTemplateTypeID);
            return cmd;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "dynamicFieldTemplateTypeID":
                    return "dynamicFieldTemplateTypeID";
                default:
                    // Any name other than the one parameter above raises ArgumentException, with
                    // the unrecognised name passed as the exception's parameter name.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
