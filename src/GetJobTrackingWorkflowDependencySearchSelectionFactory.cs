/*
 * Builds the command for the GetJobTrackingWorkflowDependencySearch stored procedure from a search
 * identity, and maps procedure parameter names back to property names. ConstructSelectCommand adds
 * one input parameter per identity property and passes nulls through. The repository uses
 * MapDbParameterToBusinessEntityProperty when the database raises a validation error that names a
 * parameter, so the two lists of names must stay in step.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobTrackingWorkflowDependencySearchSelectionFactory : ISelectionFactory<GetJobTrackingWorkflowDependencySearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetJobTrackingWorkflowDependencySearchSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, GetJobTrackingWorkflowDependencySearchIdentity domainObject)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetJobTrackingWorkflowDependencySearch");
            // Parameter names are the property names with a lowercase first letter; they must
            // match the procedure's parameters and the cases in the mapper below.
            db.AddInParameter(dbCommand, "jobTrackingWorkflowDependencyID", DbType.Int64, domainObject.JobTrackingWorkflowDependencyID);
            db.AddInParameter(dbCommand, "jobTrackingWorkflowID", DbType.Int64, domainObject.JobTrackingWorkflowID);
            db.AddInParameter(dbCommand, "statusID", DbType.Int32, domainObject.StatusID);
            db.AddInParameter(dbCommand, "belongsTo", DbType.String, domainObject.BelongsTo);
            db.AddInParameter(dbCommand, "recordID", DbType.String, domainObject.RecordID);
            db.AddInParameter(dbCommand, "description", DbType.String, domainObject.Description);
            db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);
            return dbCommand;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Example: a validation error reported against pageSize maps to PageSize, which the
            // repository puts into its RepositoryValidationException.
            switch (dbParameter)
            {
                case "jobTrackingWorkflowDependencyID":
                    return "JobTrackingWorkflowDependencyID";
                case "jobTrackingWorkflowID":
                    return "JobTrackingWorkflowID";
                case "statusID":
                    return "StatusID";
                case "belongsTo":
                    return "BelongsTo";
                case "recordID":
                    return "RecordID";
                case "description":
                    return "Description";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";
            }
            // A name outside the nine cases raises ArgumentException with the formatted resource
            // message, and the unknown name as the parameter name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
