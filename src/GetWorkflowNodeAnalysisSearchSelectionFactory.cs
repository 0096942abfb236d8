/*
 * Turns a GetWorkflowNodeAnalysisSearchIdentity into a call to the GetWorkflowNodeAnalysisSearch
 * stored procedure. Eight nullable integer criteria and a sort string are copied one to one into
 * named input parameters. The second method translates those lower-camel parameter names back into
 * entity property names, so a failure reported against a parameter can be tied to a property.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the GetWorkflowNodeAnalysisSearchSelectionFactory class.
    /// </summary>
    internal sealed class GetWorkflowNodeAnalysisSearchSelectionFactory : ISelectionFactory<GetWorkflowNodeAnalysisSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// To get ConstructSelectCommand.
        /// </summary>
        /// <param name="db">db parameter.</param>
        /// <param name="domainObject">domainObject parameter.</param>
        /// <returns>DbCommand.</returns>
        public DbCommand ConstructSelectCommand(Database db, GetWorkflowNodeAnalysisSearchIdentity domainObject)
        {
            // domainObject is read for every parameter, so a null identity fails at the first
            // AddInParameter call.
            var command = db.GetStoredProcCommand("GetWorkflowNodeAnalysisSearch");
            // Every criterion is added even when it holds null, so the procedure always receives
            // all nine parameters, and a null is passed through as given.
            db.AddInParameter(command, "workflowNodeAnalysisID", DbType.Int32, domainObject.WorkflowNodeAnalysisID);
            db.AddInParameter(command, "workflowNodeID", DbType.Int32, domainObject.WorkflowNodeID);
            db.AddInParameter(command, "schemeID", DbType.Int32, domainObject.SchemeID);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            // flagsOperator is sent as a bare integer beside flags; how the two combine is decided
            // by the procedure.
            db.AddInParameter(command, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            // sortBy goes through unchanged as a string parameter, and no check of its content
            // happens here.
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }

        /// <summary>
        /// To Map Db Parameter And Business Entity Propery.
        /// </summary>
        /// <param name="dbParameter">dbParameter parameter.</param>
        /// <returns>String.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Matching is exact and case-sensitive against the names added above, for example
            // "flags" becomes "Flags" while "Flags" falls to the default branch.
            switch (dbParameter)
            {
                case "workflowNodeAnalysisID":
                    return "WorkflowNodeAnalysisID";
                case "workflowNodeID":
                    return "WorkflowNodeID";
                case "schemeID":
                    return "SchemeID";
                case "flags":
                    return "Flags";
                case "locationID":
                    return "LocationID";
                case "flagsOperator":
                    return "FlagsOperator";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                // Any other name throws ArgumentException carrying the unknown name as its
                // parameter name, so a caller translating an error gets this exception instead.
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
