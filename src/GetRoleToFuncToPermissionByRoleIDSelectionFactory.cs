/*
 * Builds the stored-procedure command that selects RoleToFuncToPermission rows for one role. It
 * also maps the role parameter name to its entity property.
 */
using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetRoleToFuncToPermissionByRoleIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int roleID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetRoleToFuncToPermissionByRoleID");
            // The role key is the only parameter and is bound as an Int32.
            db.AddInParameter(cmd, "roleID", DbType.Int32, roleID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The camel-case parameter name maps to the Pascal-case property, so "roleID" gives
            // "RoleID". Any other name throws ArgumentException.
            if (dbParameter == "roleID")
            {
                return "RoleID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
