/*
 * Builds the command for the paged job-template search and maps database parameter names back to
 * property names for error reporting. The repository creates this object, and on a SqlException
 * passes it to its exception handler. For a user-raised validation error, that handler calls
 * MapDbParameterToBusinessEntityProperty with the name taken from the error text.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetJobTemplateSearchSelectionFactory : ISelectionFactory<GetJobTemplateSearchIdentity>, IDbToBusinessEntityNameMapper
    {
	    public GetJobTemplateSearchSelectionFactory()
	    {
	    }

        public DbCommand ConstructSelectCommand(Database db, GetJobTemplateSearchIdentity domainObject)
        {
            // The procedure name and every parameter name below must match the stored procedure's
            // signature exactly. The identity's values are handed over unchanged, with no checks
            // or defaults applied here.
            DbCommand cmd = db.GetStoredProcCommand("GetJobTemplateSearch");

            db.AddInParameter(cmd, "jobTemplateID", DbType.Int32, domainObject.JobTemplateID);
            db.AddInParameter(cmd, "locationID", DbType.Int32, domainObject.LocationID);
            db.AddInParameter(cmd, "clientID", DbType.Int32, domainObject.ClientID);
            db.AddInParameter(cmd, "jobTemplateName", DbType.String, domainObject.JobTemplateName);
            db.AddInParameter(cmd, "jobTemplateDescription", DbType.String, domainObject.JobTemplateDescription);
            db.AddInParameter(cmd, "labDefault", DbType.Boolean, domainObject.LabDefault);
            db.AddInParameter(cmd, "active", DbType.Boolean, domainObject.Active);
            db.AddInParameter(cmd, "workTypeID", DbType.Int32, domainObject.WorkTypeID);
            db.AddInParameter(cmd, "workTypeIDs", DbType.String, domainObject.WorkTypeIDs);
            db.AddInParameter(cmd, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(cmd, "flagsOperator", DbType.Int32, domainObject.FlagsOperator);
            // currentPage, pageSize and sortBy are passed to the procedure like any other
            // criterion; this code does no paging or sorting of its own.
            db.AddInParameter(cmd, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(cmd, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(cmd, "sortBy", DbType.String, domainObject.SortBy);
            
            return cmd;
        }

        /// <summary>
        /// Looks up the parameter name case-sensitively in the switch. Any name not listed raises
        /// ArgumentException, with that name in ParamName. A validation error naming such a
        /// parameter therefore surfaces from the repository as ArgumentException rather than as a
        /// validation exception.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobTemplateID":
                    return "jobTemplateID";

                case "locationID":
                    return "LocationID";

                case "clientID":
                    return "ClientID";

                case "jobTemplateName":
                    return "JobTemplateName";

                case "jobTemplateDescription":
                    return "JobTemplateDescription";

                case "labDefault":
                    return "LabDefault";

                case "active":
                    return "Active";

                case "workTypeID":
                    return "WorkTypeID";

                case "workTypeIDs":
                    return "WorkTypeIDs";

                case "currentPage":
                    return "CurrentPage";

                case "pageSize":
                    return "PageSize";

                case "sortBy":
                    return "SortBy";

                default:
                    throw new System.ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
