using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a command using the passed in Database to remove
    /// the record in ClientExportFormat defined by the passed in primary key from the LIMS database.
    /// </summary>
    internal sealed class ClientExportFormatDeleteFactory : IDeleteFactory<System.Int32>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Initializes an instance of the <see cref="ClientExportFormatDeleteFactory"/> class.
        /// </summary>
        public ClientExportFormatDeleteFactory()
        {
        }

        /// <summary>
        /// Build a database command for deleting the data entity.
        /// </summary>
        /// <param name="db">The Database that will build the command.</param>
        /// <param name="clientExportFormatID">The clientExportFormatID of the ClientExportFormat that will be deleted.</param>
        /// <returns>The built command.</returns>
        public DbCommand ConstructDeleteCommand(Database db, Int32 clientExportFormatID)
        {
            // Builds the command only; running it and handling its errors is left to the caller.
            DbCommand dbCommand;

            dbCommand = db.GetStoredProcCommand(
                "DeleteClientExportFormat");

            // The parameter name must match both the stored procedure's parameter and the case in
            // MapDbParameterToBusinessEntityProperty below, so validation errors raised for it can
            // be mapped back.
            db.AddInParameter(
                dbCommand,
                "clientExportFormatID",
                DbType.Int32,
                   clientExportFormatID);

            return dbCommand;
        }

        /// <summary>
        /// Map the name of a parameter in the underlying database to the name 
        /// of the associated property on each business entity created by this factory.
        /// </summary>
        /// <param name="dbParameter">The name of a parameter in the underlying database.</param>
        /// <returns>The name of the associated business entity property.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Used when a stored procedure reports a validation error as "parameter:message"; the
            // part before the colon is looked up here. Any other name throws ArgumentException,
            // which replaces the validation error.
            switch (dbParameter)
            {
                // Returns the parameter name unchanged rather than a PascalCase property name.
                case "clientExportFormatID": return "clientExportFormatID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
