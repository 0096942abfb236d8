/*
 * Supplies the parameterless GetAllFromChartData stored-procedure command, ignoring the identity
 * it is given, and acts as the name mapper for the repository's error handler.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetAllFromChartDataSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        public GetAllFromChartDataSelectionFactory() {}

        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
			return db.GetStoredProcCommand("GetAllFromChartData");
        }

        // helper method to map the db parameter to the entity property
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameter name is recognised, so every mapping request throws ArgumentException.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
