/*
 * Builds the command for the GetWorkTypeSearch stored procedure from a GetWorkTypeSearchIdentity,
 * and maps that procedure's parameter names back to property names.
 * WorkTypeRepository.GetWorkTypeSearch passes this factory to Find together with
 * GetWorkTypeSearchFactory, which turns each result row into a WorkType. When a SqlException is
 * caught, the repository's HandleSqlException uses the mapping here to name the property behind a
 * validation error.
 */
using System;

using System.Data;

using System.Data.Common;


using System.Globalization;

using System.Runtime.Versioning;

using BraveNor.LIMS.DAL.DataAccess.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;



namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWorkTypeSearchSelectionFactory : ISelectionFactory<GetWorkTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Public Methods

        /// <summary>
        /// Construct a Data Transfer Object (in this case a DbCommand) to facilitate the calling
        /// of a stored procedure.
        /// </summary>
        /// <param name="db">A Database providing the abstraction for supported data sources.</param>
        /// <param name="getWorkTypeSearchIdentity">The search criteria.</param>
        /// <returns>A DbCommand.</returns>
         public DbCommand ConstructSelectCommand(Database db, GetWorkTypeSearchIdentity getWorkTypeSearchIdentity )
        {
           DbCommand cmd = db.GetStoredProcCommand("GetWorkTypeSearch");
        // Every criterion is added even when it is null, so the command always carries the same
        // eight parameters. The identity itself must not be null, or the first property read
        // throws.
        db.AddInParameter(cmd, "workTypeID", DbType.Int32, getWorkTypeSearchIdentity.WorkTypeID);
        db.AddInParameter(cmd, "workTypeName", DbType.String, getWorkTypeSearchIdentity.WorkTypeName);
        db.AddInParameter(cmd, "workTypeDescription", DbType.String, getWorkTypeSearchIdentity.WorkTypeDescription);
        db.AddInParameter(cmd, "flags", DbType.Int32, getWorkTypeSearchIdentity.Flags);
        db.AddInParameter(cmd, "divisionID", DbType.Int16, getWorkTypeSearchIdentity.DivisionID);
        db.AddInParameter(cmd, "currentPage", DbType.Int32, getWorkTypeSearchIdentity.CurrentPage);
        db.AddInParameter(cmd, "pageSize", DbType.Int32, getWorkTypeSearchIdentity.PageSize);
        db.AddInParameter(cmd, "sortBy", DbType.String, getWorkTypeSearchIdentity.SortBy);

            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each procedure parameter maps to the identity property of the same name with a
            // capital first letter, so "sortBy" gives "SortBy". Any other name, including one that
            // differs only in letter case, falls to the default branch and throws
            // ArgumentException.
            switch (dbParameter)
            {
    case "workTypeID":
    return "WorkTypeID";
    case "workTypeName":
    return "WorkTypeName";
    case "workTypeDescription":
    return "WorkTypeDescription";
    case "flags":
    return "Flags";
    case "divisionID":
    return "DivisionID";
    case "currentPage":
    return "CurrentPage";
    case "pageSize":
    return "PageSize";
    case "sortBy":
    return "SortBy";

                default:
                   throw new ArgumentException( string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
