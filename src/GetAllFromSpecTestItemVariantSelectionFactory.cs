/*
 * Builds the command for the stored procedure that lists every variant. The command has no
 * parameters, and the NullableIdentity argument is accepted only to fit ISelectionFactory and is
 * never read.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using global::BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    internal sealed class GetAllFromSpecTestItemVariantSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // Get db command
            return db.GetStoredProcCommand("GetAllFromSpecTestItemVariant");
        }

        /// <summary>
        /// With no parameters to map, any name raises ArgumentException, carrying the resource
        /// message and the name as parameter name.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
