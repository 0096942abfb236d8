namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed. Suppression is OK here.")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
    internal sealed class GetListTypeSearchSelectionFactory : ISelectionFactory<GetListTypeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the select command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="domainObject">The domain object.</param>
        /// <returns>System.Data.Common.DbCommand.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetListTypeSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetListTypeSearch");

            //
            // Add Parameters
            //
            // listTypeID
            db.AddInParameter(dbCommand, "listTypeID", DbType.Int32, domainObject.ListTypeID);
            // locationID
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            // listTypeName
            db.AddInParameter(dbCommand, "listTypeName", DbType.String, domainObject.ListTypeName);
            // divisionID
            db.AddInParameter(dbCommand, "divisionID", DbType.Int16, domainObject.DivisionID);
            // currentPage
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            // pageSize
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // sortBy
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            // flags
            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);
            //
            // Done constructing the select request
            //
            return dbCommand;
        }

        /// <summary>
        /// Maps the database parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>The business entity property name.</returns>
        [CLSCompliant(false)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("CodeSmith Code Generator", "5.3.0")]
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "listTypeID":
                    return "ListTypeID";
                case "locationID":
                    return "LocationID";
                case "listTypeName":
                    return "ListTypeName";
                case "divisionID":
                    return "DivisionID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                case "flags":
                    return "Flags";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
