namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Globalization;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using BraveNor.LIMS.DAL.DataAccess.Generic;

    /// <summary>
    /// Create a sql connection and command to select GetAllFromNameValueSetMapping
    /// from the database.
    /// </summary>
    internal sealed class GetAllFromNameValueSetMappingSelectionFactory : ISelectionFactory<NullableIdentity>
    {
        /// <summary>
        /// Create a GetAllFromNameValueSetMappingSelectionFactory object.
        /// </summary>
        public GetAllFromNameValueSetMappingSelectionFactory()
        {
        }

        /// <summary>
        /// Performs the actual selection command on the underlying database.
        /// </summary>
        /// <param name="db">The Database instance associated with the command.</param>
        /// <param name="nullableIdentity">Not used.</param>
        /// <returns>A DbCommand that contains the selection query.</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // This procedure takes no parameters; the identity argument is ignored.
            DbCommand dbCommand = null;

            dbCommand = db.GetStoredProcCommand("GetAllFromNameValueSetMapping");

            return dbCommand;
        }

        /// <summary>
        /// Maps databse parameter names to BusinessEntity proeprty names
        /// No implemention, since only the Factory is present.
        /// </summary>
        /// <param name="dbParameter">A dbParameter.</param>
        /// <returns>nothing to return.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // There is no parameter to map, so any name reported by a validation error throws
            // ArgumentException, and that replaces the validation exception.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
