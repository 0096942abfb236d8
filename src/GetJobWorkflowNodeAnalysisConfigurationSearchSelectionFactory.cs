/*
 * Builds the paged search command for job workflow node analysis configurations from a search
 * identity, adding six typed input parameters in a fixed order, and maps each parameter name back
 * to the identity's property name.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobWorkflowNodeAnalysisConfigurationSearchSelectionFactory : ISelectionFactory<GetJobWorkflowNodeAnalysisConfigurationSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<GetJobWorkflowNodeAnalysisConfigurationSearchIdentity> Members

        /// <summary>
        /// domainObject must not be null: the first property read would throw
        /// NullReferenceException before any parameter is added.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetJobWorkflowNodeAnalysisConfigurationSearchIdentity domainObject)
        {
            var dbCommand = db.GetStoredProcCommand("GetJobWorkflowNodeAnalysisConfigurationSearch");
            // Every parameter is always added, so an unset nullable filter is passed with a null
            // value rather than left out of the command.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand, "jobWorkflowNodeAnalysisID", DbType.Int32, domainObject.JobWorkflowNodeAnalysisID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // The lower-camel-case parameter names map to the Pascal-case identity properties; for
            // example "pageSize" returns "PageSize". The match is case-sensitive, so "PageSize"
            // itself falls to the default and throws.
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                case "jobWorkflowNodeAnalysisID":
                    return "JobWorkflowNodeAnalysisID";
                case "locationID":
                    return "LocationID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
