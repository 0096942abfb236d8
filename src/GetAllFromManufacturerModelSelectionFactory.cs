namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Summary for the Get All From Manufacturer Model Db SelectFactory class
    /// </summary>
    internal sealed class GetAllFromManufacturerModelSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a SQL SELECT or stored procedure command using the provided parameters
        /// </summary>
        /// <param name="db">the <c>Database</c><c>Provides</c> support for data access using a variety of data sources</param>
        /// <param name="nullableIdentity">the <c>NullableIdentity</c><c>Represents</c> identity with one or more of a fixed set of types that may be null</param>
        /// <returns>A <c>DbCommand</c><c>Represents</c> a Transact-SQL statement or stored procedure to execute against a data source</returns>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            // The identity argument is ignored, because the procedure takes no parameters.
            return db.GetStoredProcCommand("GetAllFromManufacturerModel");
        }

        /// <summary>
        /// Maps a database parameter to a business entity property, this simple implementation assumes that the names match.
        /// </summary>
        /// <param name="dbParameter">The database parameter name which feeds the values for this business entity</param>
        /// <returns>The business entity property name which corresponds to the database parameter name</returns>
        /// <exception cref="ArgumentException">The database parameter is not known to the business entity</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
                // There are no parameters to map, so every name throws, and a validation error
                // from this procedure would surface as ArgumentException.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
