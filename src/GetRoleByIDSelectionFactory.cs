/*
 * Builds the command that fetches one role by its identifier through GetRoleByRoleID, and maps
 * that command's one parameter name when reporting errors.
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
    internal sealed class GetRoleByIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public GetRoleByIDSelectionFactory()
        {
        }
        public DbCommand ConstructSelectCommand(Database db, int roleID)
        {
            DbCommand command = db.GetStoredProcCommand("GetRoleByRoleID");
			// The name "roleID" is the one the mapper below accepts, so a validation error raised
			// for this parameter can be traced back.
			db.AddInParameter(command, "roleID", DbType.Int32, roleID);
            return command;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only "roleID" is recognised and it maps to the same spelling; any other name
                // throws ArgumentException.
                case "roleID":
                    return "roleID";
                default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
