/*
 * Builds the DeleteHistoricalDataTrial command for one HistoricalDataTrialID and maps that single
 * parameter name back to the matching property.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class HistoricalDataTrialDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, long HistoricalDataTrialID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteHistoricalDataTrial");
            // Only the key is sent, and the command is returned without being run; the caller
            // executes it, and the procedure decides what the delete involves.
            db.AddInParameter(dbCommand, "HistoricalDataTrialID", DbType.Int64, HistoricalDataTrialID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The match is exact and case-sensitive, following the PascalCase name used above; any
            // other name throws ArgumentException.
            switch (dbParameter)
            {
                case "HistoricalDataTrialID":
                    return "HistoricalDataTrialID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
