namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Factory for Deleting Import Export.
    /// </summary>
    internal sealed class ImportExportDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for deleting an object.
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands.</param>
        /// <param name="id">The id entity to be deleted.</param>
        /// <returns>A DbCommand which is used to perform the intended operation.</returns>
        public DbCommand ConstructDeleteCommand(Database database, int id)
        {
            // DeleteImportExport takes only importExportID.
            DbCommand cmd = database.GetStoredProcCommand("DeleteImportExport");
            // Any int is passed on as it stands, including zero or a negative value.
            database.AddInParameter(cmd, "importExportID", System.Data.DbType.Int32, id);
            return cmd;
        }

        /// <summary>
        /// Maps the name of a DbParameter to a business entity property.
        /// </summary>
        /// <param name="dbParameter">The name of the DbParameter to map from.</param>
        /// <returns>The name of the BusinessEntity property the DbParameter maps to.</returns>
        /// <exception cref="System.ArgumentException">Thrown when a mapping for the provided DbParameter name cannot be resolved.</exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The name is mapped in its own case, unlike the insert mapper, which returns
            // "ImportExportID".
            if (dbParameter == "importExportID")
            {
                return "importExportID";
            }
            else
            {
                // Every other name throws ArgumentException.
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
