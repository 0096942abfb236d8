using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory used for selecting specified changes
    /// </summary>
    internal sealed class GetJobWorkflowSearchSelectionFactory :
        ISelectionFactory<GetJobWorkflowSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Standard constructor for the <see cref="GetJobWorkflowSearchSelectionFactory" /> class.
        /// </summary>
        public GetJobWorkflowSearchSelectionFactory()
        { }
        /// <summary>
        /// Builds the paged search call for one job. The four parameter names must match the cases
        /// in MapDbParameterToBusinessEntityProperty, so that a validation error naming one of them
        /// can be turned into a property name.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, GetJobWorkflowSearchIdentity domainObject)
        {
            DbCommand command = db.GetStoredProcCommand("GetJobWorkflowSearch");
            // JobID and the paging values are passed as given. Whether a null job, page or page
            // size means "no filter" or "default" is decided by the procedure, not here.
            db.AddInParameter(command, "jobID", System.Data.DbType.Int64, domainObject.JobID);
            db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            // SortBy goes to the procedure as a plain string value. It is not checked or
            // restricted on this side.
            db.AddInParameter(command, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            return command;
        }
        /// <summary>
        /// Transpose from a parameter of the SP to a property of the business
        /// entity.
        /// </summary>
        /// <remarks>
        /// Requirement: BR-1851
        /// </remarks>
        /// <param name="dbParameter">Name of the database parameter to convert.</param>
        /// <returns>
        /// The name of the business entity property that corresponds to the given
        /// parameter.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown when the parameter name that is passed in is invalid. Typically this
        /// is a result of some execution setup error.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The names are case-sensitive and must match the procedure's parameter names exactly.
            // Any other name throws ArgumentException, which ends the translation of that database
            // error.
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
                default:
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture,
                        GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
