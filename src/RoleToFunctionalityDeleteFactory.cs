/*
 * Builds the command that the RoleToFunctionality repository's Remove method runs to delete one
 * row by its integer key. It also maps that key's parameter name back for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;


using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class RoleToFunctionalityDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, int roleToFunctionalityID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteRoleToFunctionality");
            db.AddInParameter(command, "roleToFunctionalityID", DbType.Int32, roleToFunctionalityID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // On a validation error, the repository's exception handler passes in the text before
            // the first colon of the message. The key name is returned unchanged, and anything
            // else throws ArgumentException.
            if(dbParameter == "roleToFunctionalityID")
            {
                return "roleToFunctionalityID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
