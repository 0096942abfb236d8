/*
 * Builds the stored-procedure command that looks up one RoleToFuncToPermission by its integer key.
 * It also maps that command's single parameter name back for error reporting.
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
    internal sealed class GetRoleToFuncToPermissionByIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int roleToFuncToPermissionID)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetRoleToFuncToPermissionByRoleToFuncToPermissionID");
            // The key is bound as an Int32 input parameter, and it is the only parameter the
            // procedure receives.
            db.AddInParameter(cmd, "roleToFuncToPermissionID", DbType.Int32, roleToFuncToPermissionID);
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the one parameter name this command uses is recognised, and it is returned
            // unchanged. Any other name throws ArgumentException.
            if (dbParameter == "roleToFuncToPermissionID")
            {
                return "roleToFuncToPermissionID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
