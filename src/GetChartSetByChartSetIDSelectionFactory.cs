/*
 * Builds the GetChartSetByChartSetID command with the key as its single Int64 input, and maps that
 * one parameter name back for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetChartSetByChartSetIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public GetChartSetByChartSetIDSelectionFactory()
        {
        }

        public DbCommand ConstructSelectCommand(Database db, long ChartSetID)
        {
            DbCommand command = db.GetStoredProcCommand("GetChartSetByChartSetID");
            // This parameter is spelled "ChartSetID" with a capital C, unlike in the insert and
            // update commands. The mapper below checks for exactly that spelling.
            db.AddInParameter(command, "ChartSetID", DbType.Int64, ChartSetID);
            return(command);
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Any name other than exactly "ChartSetID" throws ArgumentException. A match maps to
            // the property of the same name.
            if (dbParameter != "ChartSetID") {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
            return("ChartSetID");
        }
    }
}
