using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// A factory for constructing get all selection commands.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    internal sealed class GetAllFromLocationCapabilitySelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// Create the get all selection command.
        /// </summary>
        /// <param name="db">The database instance.</param>
        /// <param name="nullableIdentity">Nullable identity - not used.</param>
        /// <returns>A database command object.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, and the NullableIdentity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromLocationCapability");
        }

        #endregion

        #region IDbToBusinessEntityNameMappper Members

        /// <summary>
        /// Maps the sql parameter name to the corresponding property on the business entity.
        /// </summary>
        /// <param name="dbParameter">The database parameter name.</param>
        /// <returns>The property on the business entity.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Always throws, because this command has no parameters to map; the resource message
            // is formatted and the raw parameter name is passed as the parameter name of the
            // exception.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
