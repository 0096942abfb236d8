/*
 * Builds the GetAnalysisSearch stored-procedure command from a GetAnalysisSearchIdentity, with one
 * input parameter per criterion, and maps parameter names to Analysis property names. Unlike the
 * update and insert factories, it has no null branches. Each criterion is handed to AddInParameter
 * directly, so an unset nullable arrives as a boxed null.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAnalysisSearchSelectionFactory : ISelectionFactory<GetAnalysisSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Adds ten input parameters, one for every property of the identity, including the paging
        /// values currentPage and pageSize and the sortBy text. domainObject must not be null,
        /// since its properties are read without a check.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetAnalysisSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetAnalysisSearch");

            db.AddInParameter(command, "active", DbType.Boolean, domainObject.Active);

            db.AddInParameter(command, "analysisCode", DbType.String, domainObject.AnalysisCode);

            db.AddInParameter(command, "analysisName", DbType.String, domainObject.AnalysisName);

            db.AddInParameter(command, "analysisDescription", DbType.String, domainObject.AnalysisDescription);

            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);

            db.AddInParameter(command, "analysisTypeID", DbType.Int32, domainObject.AnalysisTypeID);

            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);

            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);

            db.AddInParameter(command, "MultipleLocationIds", DbType.String, domainObject.MultipleLocationIds);

            return command;
        }

        /// <summary>
        /// Maps the six criterion names active, analysisCode, analysisName, analysisTypeID,
        /// analysisDescription and locationID, plus the audit names createdBy, createdOn,
        /// lastUpdatedBy and lastUpdatedOn. Matching is exact, so 'active' returns 'Active', and
        /// any other string throws ArgumentException carrying the rejected name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "active":
                    return "Active";

                case "analysisCode":
                    return "AnalysisCode";

                case "analysisName":
                    return "AnalysisName";

                case "analysisTypeID":
                    return "AnalysisTypeID";

                case "analysisDescription":
                    return "AnalysisDescription";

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
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
            }
        }
    }
}
