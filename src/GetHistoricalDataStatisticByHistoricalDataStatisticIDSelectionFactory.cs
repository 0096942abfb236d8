/*
 * Builds the command for GetHistoricalDataStatisticByHistoricalDataStatisticID, sending the
 * requested ID as one 64-bit input parameter. Its name mapper accepts only that one parameter
 * name.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;

    internal sealed class GetHistoricalDataStatisticByHistoricalDataStatisticIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, long HistoricalDataStatisticID)
        {
            DbCommand command = db.GetStoredProcCommand("GetHistoricalDataStatisticByHistoricalDataStatisticID");
            // DbType.Int64 matches the long argument, so IDs beyond the 32-bit range pass through
            // unchanged.
            db.AddInParameter(command, "HistoricalDataStatisticID", DbType.Int64, HistoricalDataStatisticID);
            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The one name this command sends maps to the property of the same name. Any other
            // name throws ArgumentException, and the comparison is case-sensitive.
            if (dbParameter != "HistoricalDataStatisticID")
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
            return "HistoricalDataStatisticID";
        }
    }
}
