/*
 * Builds the command that fetches one chart by its 64-bit key, and maps that parameter's name back
 * to the entity property for error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetChartByChartIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region Constructor

        public GetChartByChartIDSelectionFactory()
        {            
        }

       #endregion

        #region Methods

        public DbCommand ConstructSelectCommand(Database db, long ChartID)
        {
			DbCommand command = db.GetStoredProcCommand("GetChartByChartID");
            // The key is passed as Int64 so the full long range of ChartID reaches the procedure.
            db.AddInParameter(command, "ChartID", DbType.Int64, ChartID);
			return command;
        }
        
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            if (dbParameter == "ChartID")
            {
                return "ChartID";
			}

			// Only the exact, case-sensitive name ChartID is mapped; any other name throws
			// ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
