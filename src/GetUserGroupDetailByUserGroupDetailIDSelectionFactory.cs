/*
 * Creates the command that fetches one UserGroupDetail by its ID, and maps the command's single
 * parameter name back to the entity property when an error is reported.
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

    internal sealed class GetUserGroupDetailByUserGroupDetailIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, int UserGroupDetailID)
        {
            DbCommand command = db.GetStoredProcCommand("GetUserGroupDetailByUserGroupDetailID");
            // The ID is passed as it stands with no range check, so zero or a negative value is
            // sent to the procedure unchanged.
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
