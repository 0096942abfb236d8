/*
 * Builds the paged search command that the repository's GetRoleToFunctionalitySearch method runs,
 * copying the seven fields of the search identity into stored-procedure input parameters. The
 * mapper lets the repository's HandleSqlException turn the parameter name found in a SQL
 * validation error into the name it reports.
 */
using System;
using System.Globalization;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetRoleToFunctionalitySearchSelectionFactory : ISelectionFactory<GetRoleToFunctionalitySearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetRoleToFunctionalitySearchIdentity domainObject)
        {
            // Every field is bound whatever its value, including the paging and sort fields, and
            // no value is checked here.
            DbCommand cmd = db.GetStoredProcCommand("GetRoleToFunctionalitySearch");
            db.AddInParameter(cmd, "roleID", DbType.Int32, domainObject.RoleID);
            db.AddInParameter(cmd, "functionalityID", DbType.Int32, domainObject.FunctionalityID);
            db.AddInParameter(cmd, "roleToFunctionalityFlags", DbType.Int32, domainObject.RoleToFunctionalityFlags);
            db.AddInParameter(cmd, "roleToFunctionalityFlagsOperator", DbType.Int32, domainObject.RoleToFunctionalityFlagsOperator);            
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            // Only sortBy is bound as a string; the other six parameters are bound as Int32.
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            return cmd;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each of the seven names is returned unchanged, so a validation error on sortBy
            // reports "sortBy". Any other name throws ArgumentException, which stops the
            // repository from building its validation exception.
            switch (dbParameter)
            {
                case "roleToFunctionalityFlags": return "roleToFunctionalityFlags";
                case "roleToFunctionalityFlagsOperator": return "roleToFunctionalityFlagsOperator";
                case "roleID": return "roleID";
                case "functionalityID": return "functionalityID";
                case "currentPage": return "currentPage";
                case "pageSize": return "pageSize";
                case "sortBy": return "sortBy";
                default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
