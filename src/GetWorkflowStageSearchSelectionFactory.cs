/*
 * Builds the command that calls the GetWorkflowStageSearch stored procedure from a
 * GetWorkflowStageSearchIdentity. The identity becomes nineteen input parameters: sixteen stage
 * criteria followed by the paging and sorting values. Every parameter is added whether or not its
 * property is set, so an unset criterion is sent as a null value instead of being left off the
 * command. MapDbParameterToBusinessEntityProperty is the reverse lookup from those lower-camel
 * parameter names to the identity's property names. The two methods must be kept in step whenever
 * a parameter is added, renamed or removed. The command is only built and returned, never executed
 * here.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Data;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs command for selecting a WorkflowStage object from the database.
    /// </summary>
    internal sealed class GetWorkflowStageSearchSelectionFactory : ISelectionFactory<GetWorkflowStageSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs command for selecting a WorkflowStage object from the database.
        /// </summary>
        /// <param name="db">Database for executing command</param>
        /// <param name="domainObject">search criteria, paging and sorting for selecting WorkflowStage</param>
        /// <returns>constructed database command</returns>
        public DbCommand ConstructSelectCommand(Database db, GetWorkflowStageSearchIdentity domainObject)
        {
            // The command is created but not run; the caller executes it.
            DbCommand getWorkflowStageSearchCommand = db.GetStoredProcCommand("GetWorkflowStageSearch");
            // A null domainObject fails here with a NullReferenceException, after the command has
            // been created. Nullable properties are boxed, so a WorkflowStageID of null arrives as
            // a null value while 3 arrives as the integer 3.
            db.AddInParameter(getWorkflowStageSearchCommand, "workflowStageID", DbType.Int32, domainObject.WorkflowStageID);
            db.AddInParameter(getWorkflowStageSearchCommand, "workflowID", DbType.Int32, domainObject.WorkflowID);
            db.AddInParameter(getWorkflowStageSearchCommand, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(getWorkflowStageSearchCommand, "stage", DbType.Int32, domainObject.Stage);
            // String criteria are passed unchanged, so an empty Description is sent as an empty
            // string, not as null.
            db.AddInParameter(getWorkflowStageSearchCommand, "description", DbType.String, domainObject.Description);
            db.AddInParameter(getWorkflowStageSearchCommand, "eTA", DbType.Int32, domainObject.ETA);
            db.AddInParameter(getWorkflowStageSearchCommand, "clientETA", DbType.Int32, domainObject.ClientETA);
            db.AddInParameter(getWorkflowStageSearchCommand, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(getWorkflowStageSearchCommand, "approvedBy", DbType.String, domainObject.ApprovedBy);
            db.AddInParameter(getWorkflowStageSearchCommand, "approvedOn", DbType.DateTime, domainObject.ApprovedOn);
            db.AddInParameter(getWorkflowStageSearchCommand, "clientApprovedBy", DbType.String, domainObject.ClientApprovedBy);
            db.AddInParameter(getWorkflowStageSearchCommand, "clientApprovedOn", DbType.DateTime, domainObject.ClientApprovedOn);
            db.AddInParameter(getWorkflowStageSearchCommand, "createdBy", DbType.String, domainObject.CreatedBy);
            db.AddInParameter(getWorkflowStageSearchCommand, "createdOn", DbType.DateTime, domainObject.CreatedOn);
            db.AddInParameter(getWorkflowStageSearchCommand, "lastUpdatedBy", DbType.String, domainObject.LastUpdatedBy);
            db.AddInParameter(getWorkflowStageSearchCommand, "lastUpdatedOn", DbType.DateTime, domainObject.LastUpdatedOn);
            // The paging and sorting values are not stage fields; they are appended after the
            // sixteen criteria and sent like them, null when unset.
            db.AddInParameter(getWorkflowStageSearchCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(getWorkflowStageSearchCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(getWorkflowStageSearchCommand, "sortBy", DbType.String, domainObject.SortBy);
            return getWorkflowStageSearchCommand;
        }

        /// <summary>
        /// Maps the name of a DB parameter to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">Name of the DB parameter.</param>
        /// <returns>A business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is a case-sensitive switch on the exact names used above, so
            // "workflowStageID" maps but "WorkflowStageID" falls to the default and throws.
            switch (dbParameter)
            {
                case "workflowStageID":
                    return "WorkflowStageID";
                case "workflowID":
                    return "WorkflowID";
                case "locationID":
                    return "LocationID";
                case "stage":
                    return "Stage";
                case "description":
                    return "Description";
                // This is the one case where the property name is not just the parameter name with
                // a capital first letter: "eTA" becomes "ETA".
                case "eTA":
                    return "ETA";
                case "clientETA":
                    return "ClientETA";
                case "flags":
                    return "Flags";
                case "approvedBy":
                    return "ApprovedBy";
                case "approvedOn":
                    return "ApprovedOn";
                case "clientApprovedBy":
                    return "ClientApprovedBy";
                case "clientApprovedOn":
                    return "ClientApprovedOn";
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
                default:
                    // Any name not listed, including null, throws an ArgumentException whose
                    // ParamName is the unknown name and whose message comes from the
                    // InvalidParameterName resource.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }

        }
        
    }
}
