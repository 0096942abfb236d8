/*
 * Turns a GetEmailSpoolerDetailSearchIdentity into the GetEmailSpoolerDetailSearch command, with
 * one input parameter per identity property. It also maps those camelCase parameter names back to
 * the identity's PascalCase properties, so an error raised against a parameter can be named by
 * property.
 */
#region Using Directives
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class GetEmailSpoolerDetailSearchSelectionFactory : ISelectionFactory<GetEmailSpoolerDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// All nine parameters are always added, even when the identity value is null. Nullable
        /// values are passed as they are, so the procedure decides what a null means.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetEmailSpoolerDetailSearchIdentity domainObject)
        {
            var dbCommand = db.GetStoredProcCommand("GetEmailSpoolerDetailSearch");

            // Both IDs use Int64 to match the long? properties, while locationID, currentPage and
            // pageSize use Int32.
            db.AddInParameter(dbCommand, "emailSpoolerDetailID", DbType.Int64, domainObject.EmailSpoolerDetailID);
            
            db.AddInParameter(dbCommand, "emailSpoolerID", DbType.Int64, domainObject.EmailSpoolerID);
            
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            
            db.AddInParameter(dbCommand, "recordID", DbType.String, domainObject.RecordID);
            
            db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
            
            // currentPage and pageSize are passed as given, for example page 2 with size 25. No
            // range check happens here, so zero or negative values reach the procedure.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);

            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Every parameter added above has a case here. A new parameter needs a new case, or an
        /// error that names it raises ArgumentException.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "emailSpoolerDetailID":
                    return "EmailSpoolerDetailID";
                case "emailSpoolerID":
                    return "EmailSpoolerID";
                case "locationID":
                    return "LocationID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "active":
                    return "Active";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
