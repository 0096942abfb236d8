/*
 * Produces the command that deletes one role by identifier through the DeleteRole stored
 * procedure. It also maps that procedure's only parameter name for validation errors.
 */
using System;
using System.Data.Common;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class RoleDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        public RoleDeleteFactory()
        {
        }

        /// <summary>
        /// The identifier is the only input, and the command is returned unexecuted for the caller
        /// to run.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int roleID)
        {
			DbCommand command = db.GetStoredProcCommand("DeleteRole");
			db.AddInParameter(command, "roleID", DbType.Int32, roleID);
            
			return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Accepts only "roleID", which is returned unchanged; any other name throws
        /// ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "roleID":
                    return "roleID";

                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
