/*
 * Builds the GetHistoricalDataStatisticSearch stored procedure call from a search identity. It
 * also translates the procedure's parameter names back to property names when a raised SQL error
 * names one. The repository's GetHistoricalDataStatisticSearch pairs it with
 * GetHistoricalDataStatisticSearchFactory, which maps the returned rows.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // Private implementations ---------------------------------------------

    internal sealed class GetHistoricalDataStatisticSearchSelectionFactory : ISelectionFactory<GetHistoricalDataStatisticSearchIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, GetHistoricalDataStatisticSearchIdentity domainObject)
        {
            // Each identity value goes to its own named parameter without checks. A null nullable
            // or a null string is sent as a null value, so filtering, paging and sorting are left
            // entirely to the procedure.
            DbCommand command = db.GetStoredProcCommand("GetHistoricalDataStatisticSearch");

            db.AddInParameter(command, "historicalDataID", DbType.Int64, domainObject.HistoricalDataID);
            db.AddInParameter(command, "jobName", DbType.String, domainObject.JobName);
            db.AddInParameter(command, "sampleName", DbType.String, domainObject.SampleName);
            db.AddInParameter(command, "flags", DbType.Int32, domainObject.Flags);
            db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
            db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
            db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
            return command;
        }
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Keys are the camel-case parameter names added above, for example sortBy maps to
            // SortBy. Any other name throws ArgumentException, with that name as the parameter
            // name, instead of yielding a validation exception.
            switch (dbParameter)
            {
                case "historicalDataID":
                    return "HistoricalDataID";
                case "jobName":
                    return "JobName";
                case "sampleName":
                    return "SampleName";
                case "flags":
                    return "Flags";
                case "currentPage":
                    return "CurrentPage";
                case "pageSize":
                    return "PageSize";
                case "sortBy":
                    return "SortBy";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
