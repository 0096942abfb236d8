/*
 * Builds the GetWorkflowNodeLabelSearch stored-procedure command from a search identity. It also
 * maps the procedure's parameter names back to entity property names for error reporting. The
 * repository calls ConstructSelectCommand before running the search, and passes this same object
 * to its SQL error handler. That handler uses the mapper to turn a validation error naming a
 * parameter into the matching property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class GetWorkflowNodeLabelSearchSelectionFactory : ISelectionFactory<GetWorkflowNodeLabelSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Every criterion is added whether null or not, so the procedure always receives all
        /// eleven parameters. The identity itself must not be null, since each property is read
        /// from it.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetWorkflowNodeLabelSearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetWorkflowNodeLabelSearch");

            // Parameter names are camelCase and must match both the procedure's declared
            // parameters and the case labels in the mapper below.
            db.AddInParameter(dbCommand, "workflowNodeLabelID", DbType.Int32, domainObject.WorkflowNodeLabelID);

            db.AddInParameter(dbCommand, "workflowNodeID", DbType.Int32, domainObject.WorkflowNodeID);

            db.AddInParameter(dbCommand, "labelTypeID", DbType.Int32, domainObject.LabelTypeID);

            db.AddInParameter(dbCommand, "line1Text", DbType.String, domainObject.Line1Text);

            db.AddInParameter(dbCommand, "line2Text", DbType.String, domainObject.Line2Text);

            db.AddInParameter(dbCommand, "flags", DbType.Int32, domainObject.Flags);

            db.AddInParameter(dbCommand, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);

            db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);

            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);

            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);

            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

            return dbCommand;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "WorkflowNodeID" would fall to the default. For
        /// example, a validation message beginning "flags:" yields the property name "Flags".
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "workflowNodeLabelID":
                    return "WorkflowNodeLabelID";
                case "workflowNodeID":
                    return "WorkflowNodeID";
                case "labelTypeID":
                    return "LabelTypeID";
                case "line1Text":
                    return "Line1Text";
                case "line2Text":
                    return "Line2Text";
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
                default:
                    // Any unlisted name throws ArgumentException, with that name as the
                    // exception's parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
