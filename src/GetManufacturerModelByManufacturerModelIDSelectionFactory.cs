namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Summary for the Get Manufacturer Model By Manufacturer Model ID Db SelectFactory class
    /// </summary>
    internal sealed class GetManufacturerModelByManufacturerModelIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a SQL SELECT or stored procedure command using the provided parameters
        /// </summary>
        /// <param name="db">the <c>Database</c><c>Provides</c> support for data access using a variety of data sources</param>
        /// <param name="ManufacturerModelID">The identifier of the manufacturer model to select</param>
        /// <returns>A <c>DbCommand</c><c>Represents</c> a Transact-SQL statement or stored procedure to execute against a data source</returns>
        public DbCommand ConstructSelectCommand(Database db, int ManufacturerModelID)
        {
            var dbCommand = db.GetStoredProcCommand("GetManufacturerModelByManufacturerModelID");
            // The parameter name uses PascalCase, so it must match the procedure's name exactly.
            db.AddInParameter(dbCommand, "ManufacturerModelID", DbType.Int32, ManufacturerModelID);
            return dbCommand;
        }

        /// <summary>
        /// Maps a database parameter to a business entity property, this simple implementation assumes that the names match.
        /// </summary>
        /// <param name="dbParameter">The database parameter name which feeds the values for this business entity</param>
        /// <returns>The business entity property name which corresponds to the database parameter name</returns>
        /// <exception cref="ArgumentException">The database parameter is not known to the business entity</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Case-sensitive: a message naming manufacturerModelID would throw here.
            if (dbParameter == "ManufacturerModelID")
            {
                return "ManufacturerModelID";
            }

            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
