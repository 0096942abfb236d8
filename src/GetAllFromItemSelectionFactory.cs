namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Class Definition for ItemSelectFactory.
    /// </summary>
    internal sealed class GetAllFromItemSelectionFactory : ISelectionFactory<NullableIdentity>,
        IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a GetAllFromItem DbCommand object; it takes no parameters.
        /// </summary>
        /// <returns>A GetAllFromItem DbCommand object.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The procedure takes no parameters, and the NullableIdentity argument is ignored. Any
            // value, including null, gives the same command.
            return db.GetStoredProcCommand("GetAllFromItem");
        }
        /// <summary>
        /// Nothing to map.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to map, every name throws, including an empty string or null.
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
                dbParameter);
        }
    }
}
