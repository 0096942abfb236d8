/*
 * Turns a GetDivisionSearchIdentity into the GetDivisionSearch stored-procedure command. When that
 * procedure reports a validation error, the factory maps its parameter names back to property
 * names. DivisionRepository.GetDivisionSearch passes this factory to Find, which runs the command
 * and builds each row with GetDivisionSearchFactory; on a SqlException the same instance goes to
 * HandleSqlException as the name mapper. The parameter names added here and the case labels in the
 * mapper must stay in step.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetDivisionSearchSelectionFactory
    /// </summary>
    internal sealed class GetDivisionSearchSelectionFactory : ISelectionFactory<GetDivisionSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetDivisionSearchSelectionFactory()
        {
        }

        /// <summary>
        /// All seven parameters are added on every call, each with its nullable property as the
        /// value, null or not. The insert and update factories differ: they leave the value out
        /// when a property is null.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetDivisionSearchIdentity domainObject)
        {
            // Get the stored procedure command
            DbCommand dbCommand = db.GetStoredProcCommand("GetDivisionSearch");

            // DivisionID
            db.AddInParameter(
                dbCommand,
                "divisionID",
                DbType.Int16,
                domainObject.DivisionID);

            // DivisionName
            db.AddInParameter(
                dbCommand,
                "divisionName",
                DbType.String,
                domainObject.DivisionName);

            // DivisionDescription
            db.AddInParameter(
                dbCommand,
                "divisionDescription",
                DbType.String,
                domainObject.DivisionDescription);

            // Flags
            db.AddInParameter(
                dbCommand,
                "flags",
                DbType.Int32,
                domainObject.Flags);

            // CurrentPage
            db.AddInParameter(
                dbCommand,
                "currentPage",
                DbType.Int32,
                domainObject.CurrentPage);

            // PageSize
            db.AddInParameter(
                dbCommand,
                "pageSize",
                DbType.Int32,
                domainObject.PageSize);

            // SortBy
            db.AddInParameter(
                dbCommand,
                "sortBy",
                DbType.String,
                domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// HandleSqlException splits the first error message at each colon and passes the text
        /// before the first colon here. For "sortBy: unknown column" the name is "sortBy", which
        /// returns "SortBy". A space before the name would match no case.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // DivisionID
                case "divisionID":
                    return "DivisionID";
                // DivisionName
                case "divisionName":
                    return "DivisionName";
                // DivisionDescription
                case "divisionDescription":
                    return "DivisionDescription";
                // Flags
                case "flags":
                    return "Flags";
                // CurrentPage
                case "currentPage":
                    // CurrentPage, PageSize and SortBy are properties of
                    // GetDivisionSearchIdentity, not of Division, so a validation error on them
                    // names a search property.
                    return "CurrentPage";
                // PageSize
                case "pageSize":
                    return "PageSize";
                // SortBy
                case "sortBy":
                    return "SortBy";
                default:
          // Any name outside these seven, including a differently cased one, throws here. The
          // ArgumentException then replaces the validation exception that HandleSqlException was
          // building.
          throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                                                    dbParameter);
            }
        }
    }
}
