/*
 * Builds the parameterless command that fetches all cross standard calculation templates. Its
 * mapper has no parameters to map.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// GetAllFromCrossStandardCalculationTemplateSelectionFactory class that will execute GetAllFromCrossStandardCalculationTemplate Stored Procedure
    /// </summary>

    internal sealed class GetAllFromCrossStandardCalculationTemplateSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// The identity argument is ignored and serves only to satisfy the selection interface.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromCrossStandardCalculationTemplate");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters, every name is unknown, so this always throws ArgumentException
            // carrying the name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
