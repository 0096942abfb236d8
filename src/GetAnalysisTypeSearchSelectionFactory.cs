/*
 * Turns a GetAnalysisTypeSearchIdentity into the "GetAnalysisTypeSearch" command and maps
 * parameter names back to AnalysisType properties for validation errors. Each identity member is
 * passed directly as its value, null included. There is none of the split between the two
 * AddInParameter overloads that the update factory uses. Names without a case label, including the
 * paging and sort parameters, throw ArgumentException.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAnalysisTypeSearchSelectionFactory : ISelectionFactory<GetAnalysisTypeSearchIdentity>,
        IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetAnalysisTypeSearchIdentity> Members

        public DbCommand ConstructSelectCommand(Database db, GetAnalysisTypeSearchIdentity domainObject)
        {
            // Six parameters follow: active, analysisTypeName, locationID, currentPage, pageSize
            // and sortBy.
            DbCommand command = db.GetStoredProcCommand("GetAnalysisTypeSearch");


            // Active, LocationID, CurrentPage and PageSize are nullable, so a null value is handed
            // straight to AddInParameter.
            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);

            db.AddInParameter(command, "analysisTypeName", DbType.String, domainObject.AnalysisTypeName);

            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);

            // Paging and sort values are passed through without interpretation. A null currentPage
            // or a pageSize of 0 reaches the procedure as given.
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            return command;
        }


        /// <summary>
        /// Case labels are matched exactly, so "AnalysisTypeID" must arrive with a capital A, and
        /// "analysisName" maps to AnalysisTypeName.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";
                case "AnalysisTypeID":
                    return "AnalysisTypeID";
                case "analysisName":
                    return "AnalysisTypeName";
                case "locationID":
                    return "LocationID";

                case "lastUpdatedBy":
                    return "LastUpdatedBy";
                case "lastUpdatedOn":
                    return "LastUpdatedOn";
                case "createdBy":
                    return "CreatedBy";
                case "createdOn":
                    return "CreatedOn";
                default:
                    // The message is the unformatted resource text, and the unmatched name becomes
                    // the exception's parameter name. This exception escapes HandleSqlException
                    // instead of a validation exception.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
