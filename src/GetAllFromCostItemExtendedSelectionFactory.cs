using System;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds the command that lists every CostItemExtended. The NullableIdentity argument is
    /// ignored, and the command has no parameters.
    /// </summary>
    sealed class GetAllFromCostItemExtendedSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a CommandBuilder that calls the stored procedure GetAllFromCostItemExtended.
        /// </summary>
        /// <param name="db">The Database used to create parameters and stored procedure commands.</param>
        /// <returns>A windows.Database command that will get all the CostItemExtendeds.</returns>
        public DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromCostItemExtended");
        }

        /// <summary>
        /// Maps the name of a CostItemExtended class property to the name of a 
        /// corresponding database parameter.
        /// </summary>
        /// <param name="dbParameter">The name of the database parameter to map.</param>
        /// <returns>A string that represents the name of the CostItemExtended class
        /// property that corresponds to the specified database parameter.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The command carries no parameters, so every name is rejected with ArgumentException.
            throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
