/*
 * Builds the dashboard access search command from a GetDashboardAccessSearchIdentity and maps its
 * parameter names back to properties when the database reports a validation error. Every filter is
 * added on every call, null or not, unlike the insert and update factories, which skip unset
 * values. The command therefore always has the same seventeen parameters, and the mapper covers
 * those seventeen names, including the paging and sort ones.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDashboardAccessSearchSelectionFactory : ISelectionFactory<GetDashboardAccessSearchIdentity>
                                     ,IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The identity is dereferenced for every parameter, so a null argument throws before any
        /// parameter is added.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetDashboardAccessSearchIdentity domainObject )
        {
            var dbCommand = db.GetStoredProcCommand("GetDashboardAccessSearch");
			
            // Nullable values are passed as they are, so an unset filter such as a null
            // DashboardAccessID still produces its parameter.
            db.AddInParameter(dbCommand, "dashboardAccessID", DbType.Int32, domainObject.DashboardAccessID);
			
			db.AddInParameter(dbCommand, "dashboardID", DbType.Int32, domainObject.DashboardID);
			
			db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
			
			db.AddInParameter(dbCommand, "belongsToColumn", DbType.String, domainObject.BelongsToColumn);
			
			db.AddInParameter(dbCommand, "belongsToID", DbType.String, domainObject.BelongsToID);
			
			db.AddInParameter(dbCommand, "belongsToKey", DbType.String, domainObject.BelongsToKey);
			
			db.AddInParameter(dbCommand, "belongsToKeyColumn", DbType.String, domainObject.BelongsToKeyColumn);
			
			db.AddInParameter(dbCommand, "belongsToKeyID", DbType.String, domainObject.BelongsToKeyID);
			
			db.AddInParameter(dbCommand, "priority", DbType.Int32, domainObject.Priority);
			
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			
			db.AddInParameter(dbCommand, "createdBy", DbType.String, domainObject.CreatedBy);
			
			db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, domainObject.CreatedOn);
			
			db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
			
			db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
			
            // Paging values are sent as plain numbers. For example, currentPage 2 with pageSize 25
            // reaches the procedure as 2 and 25, and no row offset is computed here.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);

            // SortBy is sent as a parameter value, not spliced into command text here.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Maps each of the seventeen lower-camel parameter names to its Pascal-case identity
        /// property, for example "belongsToKeyID" to "BelongsToKeyID". The match is case-sensitive.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty( string dbParameter )
        {
            var businessEntityName = string.Empty;

            switch ( dbParameter )
            {
                case "dashboardAccessID":
                    businessEntityName = "DashboardAccessID";
                    break;
                case "dashboardID":
                    businessEntityName = "DashboardID";
                    break;
                case "belongsTo":
                    businessEntityName = "BelongsTo";
                    break;
                case "belongsToColumn":
                    businessEntityName = "BelongsToColumn";
                    break;
                case "belongsToID":
                    businessEntityName = "BelongsToID";
                    break;
                case "belongsToKey":
                    businessEntityName = "BelongsToKey";
                    break;
                case "belongsToKeyColumn":
                    businessEntityName = "BelongsToKeyColumn";
                    break;
                case "belongsToKeyID":
                    businessEntityName = "BelongsToKeyID";
                    break;
                case "priority":
                    businessEntityName = "Priority";
                    break;
                case "active":
                    businessEntityName = "Active";
                    break;
                case "createdBy":
                    businessEntityName = "CreatedBy";
                    break;
                case "createdOn":
                    businessEntityName = "CreatedOn";
                    break;
                case "lastUpdatedBy":
                    businessEntityName = "LastUpdatedBy";
                    break;
                case "lastUpdatedOn":
                    businessEntityName = "LastUpdatedOn";
                    break;
                case "currentPage":
                    businessEntityName = "CurrentPage";
                    break;
                case "pageSize":
                    businessEntityName = "PageSize";
                    break;
                case "sortBy":
                    businessEntityName = "SortBy";
                    break;
                // Any other name throws an ArgumentException that carries it.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

            return businessEntityName;
        }
    }
}
