/*
 * Builds the GetQCRuleSetSearch stored procedure command from a search identity and maps the
 * procedure's parameter names back to property names for error reporting. Each filter, paging and
 * sort value is added as an input parameter straight from the identity object, nulls included. The
 * mapper accepts only the exact names used when the command is built.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetQCRuleSetSearchSelectionFactory : ISelectionFactory<GetQCRuleSetSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetQCRuleSetSearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetQCRuleSetSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetQCRuleSetSearch");
            // No HasValue checks are made here, unlike the insert and update factories; a null
            // nullable is handed to AddInParameter as the value itself.
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "DepartmentID", DbType.Int32, domainObject.DepartmentID);
            db.AddInParameter(dbCommand, "QCRuleSetName", DbType.String, domainObject.QCRuleSetName);
            db.AddInParameter(dbCommand, "QCRuleSetDescription", DbType.String, domainObject.QCRuleSetDescription);
            db.AddInParameter(dbCommand, "Flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(dbCommand, "FlagsOperator", DbType.Int32, domainObject.FlagsOperator);
            // currentPage and pageSize are not validated here; whatever the caller put in the
            // identity is sent.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive, so each case uses the name sent above.
            switch (dbParameter)
            {
                case "locationID":
                    return "LocationID";
                case "DepartmentID":
                    return "DepartmentID";
                case "QCRuleSetName":
                    return "QCRuleSetName";
                case "QCRuleSetDescription":
                    return "QCRuleSetDescription";
                case "Flags":
                    return "Flags";
                case "FlagsOperator":
                    return "FlagsOperator";
                case "active":
                    // This case and the three below return the parameter name itself, not a
                    // capitalised property name. For example, "active" maps to "active", while
                    // "locationID" maps to "LocationID".
                    return "active";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    // GenericResources.InvalidParameterName is formatted with no arguments.
                    // dbParameter becomes the exception's paramName rather than part of its
                    // message.
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
