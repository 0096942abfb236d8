/*
 * Builds the command for the GetDryCalSampleResultSearch stored procedure from a
 * GetDryCalSampleResultSearchIdentity and translates procedure parameter names back to property
 * names. ConstructSelectCommand adds all nineteen identity properties as input parameters,
 * including paging and sort settings, whether or not they are null.
 * MapDbParameterToBusinessEntityProperty is the reverse lookup used when a database validation
 * error names one of those parameters.
 */
using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetDryCalSampleResultSearchSelectionFactory : ISelectionFactory<GetDryCalSampleResultSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, GetDryCalSampleResultSearchIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("GetDryCalSampleResultSearch");
            // Nullable values go in directly, with no null branch as in the insert factory, so an
            // unset criterion is added with its null value and its declared DbType.
            db.AddInParameter(cmd, "dryCalSampleResultID", System.Data.DbType.Int64, domainObject.DryCalSampleResultID);
            db.AddInParameter(cmd, "externalSystemID", System.Data.DbType.Int32, domainObject.ExternalSystemID);
            db.AddInParameter(cmd, "samSample", System.Data.DbType.String, domainObject.SamSample);
            db.AddInParameter(cmd, "samStatus", System.Data.DbType.String, domainObject.samStatus);
            db.AddInParameter(cmd, "samType", System.Data.DbType.String, domainObject.samType);
            db.AddInParameter(cmd, "samCAL", System.Data.DbType.Int32, domainObject.samCAL);
            db.AddInParameter(cmd, "serverName", System.Data.DbType.String, domainObject.ServerName);
            db.AddInParameter(cmd, "instrumentID", System.Data.DbType.Int32, domainObject.InstrumentID);
            db.AddInParameter(cmd, "status", System.Data.DbType.Int32, domainObject.Status);
            db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, domainObject.CreatedBy);
            db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, domainObject.LastUpdatedBy);
            db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, domainObject.LastUpdatedOn);
            // currentPage, pageSize and sortBy are added like the filter parameters, so the
            // procedure receives paging and ordering in the same call.
            db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            // The date range bounds use DbType.String because the identity holds them as strings,
            // while createdOn and lastUpdatedOn above use DbType.DateTime.
            db.AddInParameter(cmd, "samDateFrom", System.Data.DbType.String, domainObject.SamDateFrom);
            db.AddInParameter(cmd, "samDateTo", System.Data.DbType.String, domainObject.SamDateTo);
            // Parameter names here must match both the procedure's declared names and the cases in
            // the mapper below, or validation errors cannot be mapped.
            return cmd;
        }

        #endregion


        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps a given DbParameter back to a relevant name for a businessEntityProperty.
        /// 
        /// This is used by the exception-handling code (to detect validation exceptions) - so that we can
        /// provide information back as to several pieces of information - the actual invalid property, and
        /// any valid values for the property (once they've been retrieved from the database).
        /// </summary>
        /// <param name="dbParameter">The DbParameter from the Db layer that we need to map back to a business entity</param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Returns the identity property name for a parameter, usually by capitalising the
            // first letter, e.g. "serverName" becomes "ServerName"; samStatus, samType and samCAL
            // stay unchanged to match the identity's own property names. Any name not listed
            // raises ArgumentException with that name as the parameter name.
            switch (dbParameter)
            {
                case "dryCalSampleResultID":
                    return "DryCalSampleResultID";
                case "externalSystemID":
                    return "ExternalSystemID";
                case "samSample":
                    return "SamSample";
                case "samStatus":
                    return "samStatus";
                case "samType":
                    return "samType";
                case "samCAL":
                    return "samCAL";
                case "serverName":
                    return "ServerName";
                case "instrumentID":
                    return "InstrumentID";
                case "status":
                    return "Status";
                case "locationID":
                    return "LocationID";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                case "samDateFrom":
                    return "SamDateFrom";
                case "samDateTo":
                    return "SamDateTo";
                default:
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
