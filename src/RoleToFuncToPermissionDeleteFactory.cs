/*
 * Builds the stored-procedure command that deletes one RoleToFuncToPermission row by its integer
 * key. It also maps that key's parameter name for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;


using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class RoleToFuncToPermissionDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int roleToFuncToPermissionID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteRoleToFuncToPermission");
            // The key is the only parameter, and nothing here checks that the row exists before
            // the command is built.
            db.AddInParameter(command, "roleToFuncToPermissionID", DbType.Int32, roleToFuncToPermissionID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The key's parameter name is returned unchanged. Any other name throws
            // ArgumentException.
            if(dbParameter == "roleToFuncToPermissionID")
            {
                return "roleToFuncToPermissionID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
