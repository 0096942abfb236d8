/*
 * Creates the DeleteUserGroupDetail command for one ID, and maps its single parameter name, the
 * only one it knows, for validation errors raised while deleting.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    internal sealed class UserGroupDetailDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int UserGroupDetailID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteUserGroupDetail");
            // The parameter name keeps the capitalized form 'UserGroupDetailID', which is exactly
            // the string the mapper below checks for.
            db.AddInParameter(command, "UserGroupDetailID", DbType.Int32, UserGroupDetailID);
            return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "UserGroupDetailID")
            {
                return "UserGroupDetailID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
