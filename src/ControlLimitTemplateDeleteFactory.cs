/*
 * Builds the command that deletes one control limit template by its 64-bit key through the
 * DeleteControlLimitTemplate stored procedure. It also maps that procedure's single parameter name
 * back to the entity property of the same name, and rejects any other name with an
 * ArgumentException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ControlLimitTemplateDeleteFactory : IDeleteFactory<long>
    {
        public DbCommand ConstructDeleteCommand(Database db, long ControlLimitTemplateID)
        {
	        DbCommand cmd = db.GetStoredProcCommand("DeleteControlLimitTemplate");
	        db.AddInParameter(cmd, "ControlLimitTemplateID", DbType.Int64, ControlLimitTemplateID);
	        return cmd;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch(dbParameter)
            {
                case "ControlLimitTemplateID":
                    return "ControlLimitTemplateID";
                default:
                    // Any name other than the exact ControlLimitTemplateID lands here, and the
                    // rejected name becomes the exception's parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
