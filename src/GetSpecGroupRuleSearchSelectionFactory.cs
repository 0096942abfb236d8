/*
 * Builds the GetSpecGroupRuleSearch stored procedure command from a
 * GetSpecGroupRuleSearchIdentity, with one input parameter per property. It also translates the
 * procedure's camel-case parameter names back to the identity's property names. Both halves rely
 * on the same seven parameter names, so renaming one must be matched in the other.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSpecGroupRuleSearchSelectionFactory : ISelectionFactory<GetSpecGroupRuleSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetSpecGroupRuleSearchSelectionFactory() {}

        /// <summary>
        /// Nullable values are passed straight through without the HasValue test the SpecElement
        /// insert and update factories use. An unset filter or paging value is therefore handed
        /// over as a null value.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetSpecGroupRuleSearchIdentity domainObject)
        {
            DbCommand command; 
            command = db.GetStoredProcCommand("GetSpecGroupRuleSearch");
            db.AddInParameter(command, "specGroupRuleID", DbType.Int32,domainObject.SpecGroupRuleID);
            db.AddInParameter(command, "specID", DbType.Int32,domainObject.SpecID);
            db.AddInParameter(command, "name", DbType.String,domainObject.Name);
            // displayOrder is typed Int16 to match the Int16? DisplayOrder property of the
            // identity.
            db.AddInParameter(command, "displayOrder", DbType.Int16,domainObject.DisplayOrder);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The switch matches names exactly and case-sensitively. For example, "pageSize" gives
            // "PageSize", but "PageSize" itself falls to the default and throws ArgumentException.
            switch (dbParameter)
            {
                case "specGroupRuleID":
                    return "SpecGroupRuleID";
                case "specID":
                    return "SpecID";
                case "name":
                    return "Name";
                case "displayOrder":
                    return "DisplayOrder";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
