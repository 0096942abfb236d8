/*
 * Builds the DeleteHistoricalData stored-procedure command for one record, keyed by its 64-bit id,
 * and maps that single parameter name back to the entity property.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class HistoricalDataDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructDeleteCommand(Database db, long HistoricalDataID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteHistoricalData");
            db.AddInParameter(command, "HistoricalDataID", DbType.Int64, HistoricalDataID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // This parameter name is PascalCase, unlike the other factories, and only that exact
            // spelling is accepted; any other name throws.
            if (dbParameter == "HistoricalDataID")
            {
                return "HistoricalDataID";
            }
            else
            {
                throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
