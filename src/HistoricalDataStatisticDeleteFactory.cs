/*
 * Builds the DeleteHistoricalDataStatistic stored procedure call for one key, and maps that
 * procedure's single parameter name back to the entity property for error reporting.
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

    internal sealed class HistoricalDataStatisticDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, long HistoricalDataStatisticID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteHistoricalDataStatistic");

            // Unlike the other factories, this parameter name is Pascal case. The mapper below
            // matches that exact spelling, so the two must change together.
            db.AddInParameter(command, "HistoricalDataStatisticID", DbType.Int64, HistoricalDataStatisticID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "HistoricalDataStatisticID":
                    return "HistoricalDataStatisticID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
