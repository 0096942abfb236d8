/*
 * Builds the GetHistoricalDataTrialByHistoricalDataTrialID command for one ID and maps its single
 * parameter name back to the entity property.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetHistoricalDataTrialByHistoricalDataTrialIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, long HistoricalDataTrialID)
        {
            DbCommand dbCommand = db.GetStoredProcCommand("GetHistoricalDataTrialByHistoricalDataTrialID");
            // This parameter name is PascalCase, unlike the camelCase names in the search and
            // insert factories. The mapper below must use exactly the same spelling.
            db.AddInParameter(dbCommand, "HistoricalDataTrialID", DbType.Int64, HistoricalDataTrialID);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // String switch cases compare exactly and case-sensitively, so only
                // "HistoricalDataTrialID" maps. Any other name, including "historicalDataTrialID",
                // throws ArgumentException.
                case "HistoricalDataTrialID":
                    return "HistoricalDataTrialID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
