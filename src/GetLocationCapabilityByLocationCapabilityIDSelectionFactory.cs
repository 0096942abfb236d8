using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// A factory for constructing get selection commands.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
    internal sealed class GetLocationCapabilityByLocationCapabilityIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region Methods

        /// <summary>
        /// Create the get selection command.
        /// </summary>
        /// <param name="db">The database instance.</param>
        /// <param name="LocationCapabilityID">The LocationCapabilityID of the LocationCapability.</param>
        /// <returns>A database command object.</returns>
        public DbCommand ConstructSelectCommand(Database db, int LocationCapabilityID)
        {
            // The parameter name is PascalCase here, unlike the camelCase names in the LoadPort
            // factories; it must match the procedure and the check in the mapper below.
            var dbCommand = db.GetStoredProcCommand("GetLocationCapabilityByLocationCapabilityID");

            // The name passed here must equal the string compared in
            // MapDbParameterToBusinessEntityProperty, or a validation error naming it throws.
            db.AddInParameter(dbCommand, "LocationCapabilityID", DbType.Int32, LocationCapabilityID);

            return dbCommand;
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
            // The comparison is case-sensitive, so a message naming "locationCapabilityID" would
            // not match.
            if (dbParameter == "LocationCapabilityID")
            {
                return "LocationCapabilityID";
            }

            // Unknown names throw ArgumentException with the resource message, and the raw name is
            // passed as the parameter name.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

        #endregion
    }
}
