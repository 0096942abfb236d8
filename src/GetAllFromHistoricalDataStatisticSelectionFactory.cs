/*
 * Builds the parameterless command for the GetAllFromHistoricalDataStatistic procedure. The
 * NullableIdentity argument only fits the ISelectionFactory signature and is never read.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Data.Common;
    using System.Globalization;

    internal sealed class GetAllFromHistoricalDataStatisticSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromHistoricalDataStatistic");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command sends no parameters, so there is no name to map and every call throws.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
