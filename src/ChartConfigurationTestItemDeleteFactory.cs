/*
 * Builds the stored-procedure command that deletes one chart configuration test item by its 64-bit
 * key, and maps that procedure's single parameter name back to the entity property name. The
 * command is returned without being executed, so running it, and any transaction around it, is
 * left to the caller.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class ChartConfigurationTestItemDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, long ChartConfigurationTestItemID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteChartConfigurationTestItem");
            // The key is typed DbType.Int64 to match the long argument; renaming the parameter
            // here means renaming the mapper's case below too.
            db.AddInParameter(command, "ChartConfigurationTestItemID", DbType.Int64, ChartConfigurationTestItemID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "ChartConfigurationTestItemID":
                    return "ChartConfigurationTestItemID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
