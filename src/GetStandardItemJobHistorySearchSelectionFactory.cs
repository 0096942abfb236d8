/*
 * Builds the GetStandardItemJobHistorySearch call from a StandardItemJobHistoryIdentity, passing
 * its two filters and three paging and sorting values as input parameters. Each nullable identity
 * value is handed over as it stands, so no default page number, page size or sort order is
 * supplied by this factory.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetStandardItemJobHistorySearchSelectionFactory : ISelectionFactory<StandardItemJobHistoryIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, StandardItemJobHistoryIdentity domainObject)
        {
            var command = db.GetStoredProcCommand("GetStandardItemJobHistorySearch");
            // The identity's property is spelled StandradItemId, while the parameter it feeds is
            // named standardItemId.
            db.AddInParameter(command, "standardItemId", System.Data.DbType.Int32, domainObject.StandradItemId);
            db.AddInParameter(command, "jobId", System.Data.DbType.String, domainObject.JobId);
            db.AddInParameter(command, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", System.Data.DbType.String, domainObject.SortBy);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Each of the five known names maps to itself unchanged, and any other name throws
            // ArgumentException.
            switch (dbParameter)
            {
                case "standardItemId":
                    return "standardItemId";
                case "jobId":
                    return "jobId";
                case "currentPage":
                    return "currentPage";
                case "pageSize":
                    return "pageSize";
                case "sortBy":
                    return "sortBy";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
