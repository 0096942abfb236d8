/*
 * Builds the GetJobWorkflowNodeSearch stored-procedure command from a search identity and maps its
 * parameter names back to identity property names. ConstructSelectCommand copies all eight
 * identity properties, including the paging and sort values, into camelCase input parameters.
 * MapDbParameterToBusinessEntityProperty converts those names back, so the two lists must be
 * changed together whenever a parameter is added or renamed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sets up the query based on the given <see cref="GetJobWorkflowNodeSearchIdentity" />.
    /// </summary>
    internal sealed class GetJobWorkflowNodeSearchSelectionFactory : ISelectionFactory<GetJobWorkflowNodeSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The nullable identity values are handed to AddInParameter as they are, without the null
        /// branch that the insert factory uses.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetJobWorkflowNodeSearchIdentity domainObject)
        {
            // Get the stored procedure
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobWorkflowNodeSearch");

            // Add each input parameter.
            db.AddInParameter(dbCommand, "jobID", DbType.Int64, domainObject.JobID);
            db.AddInParameter(dbCommand, "workflowNodeID", DbType.Int32, domainObject.WorkflowNodeID);
            db.AddInParameter(dbCommand, "parentWorkflowNodeID", DbType.Int32, domainObject.ParentWorkflowNodeID);
            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(dbCommand, "nextWorkflowNodeID", DbType.Int32, domainObject.NextWorkflowNodeID);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            // SortBy is passed as a plain string, and no check is made here on which field codes
            // it may hold.
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }

        /// <summary>
        /// Converts name of database parameters to their equivalent business entity properties
        /// </summary>
        /// <param name="dbParameter"></param>
        /// <returns></returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is case-sensitive: "pageSize" yields "PageSize", but "PageSize" falls
            // through to the default case and throws.
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                case "workflowNodeID":
                    return "WorkflowNodeID";
                case "parentWorkflowNodeID":
                    return "ParentWorkflowNodeID";
                case "locationID":
                    return "LocationID";
                case "nextWorkflowNodeID":
                    return "NextWorkflowNodeID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    // Any unmapped name throws ArgumentException, carrying the resource message
                    // and the offending name as its parameter name.
                    throw new ArgumentException(
                        String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                        dbParameter);
            }
        }
    }
}
