/*
 * Builds the stored-procedure command that deletes one chart data row by its 64-bit key. It also
 * maps that procedure's parameter name back to an entity property name when the repository reports
 * a validation error.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    internal sealed class ChartDataDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper 
    {
		public ChartDataDeleteFactory() {}
        public DbCommand ConstructDeleteCommand(Database db, System.Int64 ChartDataID)
        {
			DbCommand command = db.GetStoredProcCommand("DeleteChartData");

			db.AddInParameter(command, "ChartDataID", DbType.Int64, ChartDataID);

			return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
			// Only the exact, case-sensitive name "ChartDataID" maps; any other name throws
			// ArgumentException.
			switch (dbParameter)
            {
                case "ChartDataID":
                    return "ChartDataID";			
			    default:
				    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		    }
        }
    }
}
