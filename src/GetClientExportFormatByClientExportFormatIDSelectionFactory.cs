using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;



namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a command using the passed in Database to retrieve
    /// all the records from the LIMS database as defined by the passed in primary key.
    /// </summary>
    internal sealed class GetClientExportFormatByClientExportFormatIDSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="GetClientExportFormatByClientExportFormatIDSelectionFactory"/> class.
        /// </summary>
        public GetClientExportFormatByClientExportFormatIDSelectionFactory()
        {
        }

        /// <summary>
        /// Builds a database command for retrieving all the records in a data 
        /// entity from a database using the values in the passed in primary key.
        /// </summary>
        /// <param name="db">The Database that will build the command.</param>
        /// <param name="clientExportFormatID">Defines the primary key used to retrieve the records from the database.</param>
        /// <returns>The built command.</returns>
        public DbCommand ConstructSelectCommand(Database db, Int32 clientExportFormatID)
        {
            // Selects by primary key, so at most one row is expected for FindOne.
            DbCommand dbCommand;

            dbCommand = db.GetStoredProcCommand(
                "GetClientExportFormatByClientExportFormatID");

            // The name must match the stored procedure parameter and the case in the mapper below.
            db.AddInParameter(
                dbCommand,
                "clientExportFormatID",
                DbType.Int32,
                clientExportFormatID);

            return dbCommand;
        }

        /// <summary>
        /// Maps the name of a parameter in the underlying database to the name 
        /// of the associated property on each business entity created by this factory.
        /// </summary>
        /// <param name="dbParameter">The name of a parameter in the underlying database.</param>
        /// <returns>The name of the associated business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Returns the name unchanged in camel case, the same as the delete factory, not
                // the PascalCase property name.
                case "clientExportFormatID": return "clientExportFormatID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
