/*
 * Builds the GetWorkCenterDetailSearch stored procedure command from a
 * GetWorkCenterDetailSearchIdentity, and translates procedure parameter names back to property
 * names for error reporting. The two members share one name list: every parameter added in
 * ConstructSelectCommand has a case in MapDbParameterToBusinessEntityProperty. Adding a parameter
 * therefore means adding its case as well.
 */
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetWorkCenterDetailSearchSelectionFactory : ISelectionFactory<GetWorkCenterDetailSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetWorkCenterDetailSearchIdentity domainObject)
        {
            // All nine parameters are added on every call, null ones included, so the procedure
            // always receives the full set whatever filters the caller supplied.
            var dbCommand = db.GetStoredProcCommand("GetWorkCenterDetailSearch");

            db.AddInParameter(dbCommand, "workCenterDetailID", DbType.Int64, domainObject.WorkCenterDetailID);
            db.AddInParameter(dbCommand, "workCenterDetailName", DbType.String, domainObject.WorkCenterDetailName);
            db.AddInParameter(dbCommand, "workCenterID", DbType.Int32, domainObject.WorkCenterID);
            db.AddInParameter(dbCommand, "digestCode", DbType.String, domainObject.DigestCode);
            db.AddInParameter(dbCommand, "analysisCode", DbType.String, domainObject.AnalysisCode);
            db.AddInParameter(dbCommand, "capacity", DbType.Int32, domainObject.Capacity);
            // currentPage and pageSize are passed straight through; no paging arithmetic happens
            // here.
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is case-sensitive. "workCenterDetailID" maps to WorkCenterDetailID, while
            // "WorkCenterDetailID" falls to the default and throws ArgumentException.
            switch (dbParameter)
            {
                case "workCenterDetailID":
                    return "WorkCenterDetailID";
                case "workCenterDetailName":
                    return "WorkCenterDetailName";
                case "workCenterID":
                    return "WorkCenterID";
                case "digestCode":
                    return "DigestCode";
                case "analysisCode":
                    return "AnalysisCode";
                case "capacity":
                    return "Capacity";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }

        #endregion
    }

}
