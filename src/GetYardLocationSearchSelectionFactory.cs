/*
 * Builds the command for the GetYardLocationSearch stored procedure from a
 * GetYardLocationSearchIdentity, and maps stored procedure parameter names back for validation
 * errors. YardLocationRepository creates one per search and hands it to Find. On a SqlException it
 * passes the same object to HandleSqlException.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetYardLocationSearchSelectionFactory : ISelectionFactory<GetYardLocationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        public GetYardLocationSearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetYardLocationSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetYardLocationSearch");

            // Each identity value, null included, is passed straight through. Unlike the insert
            // and update factories, there is no separate branch for null values.
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "yardLocationName", DbType.String, domainObject.YardLocationName);
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            
            return cmd;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Names come back unchanged, so a validation error on yardLocationName reports
            // yardLocationName rather than a PascalCase property name.
            switch (dbParameter)
            {
                case "active":
                    return "active";
                case "locationID":
                    return "locationID";
                case "yardLocationName":
                    return "yardLocationName";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                
                
                // Any other name raises ArgumentException instead of the repository's validation
                // exception, including a name that differs only in case.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
