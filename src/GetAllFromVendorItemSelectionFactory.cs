using System;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A factory to construct GetAllFromVendorItem SQL selection commands.
    /// </summary>
    internal sealed class GetAllFromVendorItemSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Returns a StoreProcedure DbCommand for execution by a database.
        /// </summary>
        /// <param name="db">Database instance the DbCommand will execute against.</param>
        /// <param name="domainObject">An identity to construct a SQL select command.</param>
        /// <returns>A DbCommand for retrieving a VendorItem from a database.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // GetAllFromVendorItem takes no parameters, so the identity argument is ignored.
            return db.GetStoredProcCommand("GetAllFromVendorItem");
        }

        /// <summary>
        /// Maps a data parameter to a VendorItem business entity property.
        /// </summary>
        /// <param name="dbParameterName">Name of the data parameter.</param>
        /// <returns>String representation of a VendorItem business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // No parameters exist here, so any validation error from this procedure ends as
            // ArgumentException instead of a validation exception.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
