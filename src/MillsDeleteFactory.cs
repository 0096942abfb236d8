namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Factory for Deleting Mills.
    /// </summary>
    internal sealed class MillsDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the application stored procedure DbCommand class for deleting an object.
        /// </summary>
        /// <param name="database">An initialized Database object which can be used to create commands.</param>
        /// <param name="millsID">The id entity to be deleted.</param>
        /// <returns>A DbCommand which is used to perform the intended operation.</returns>
        public DbCommand ConstructDeleteCommand(Database database, int millsID)
        {
            // Parameter names must match the DeleteMills procedure.
            DbCommand cmd = database.GetStoredProcCommand("DeleteMills");
            // An ID that matches no row is passed on as it stands; nothing here checks it.
            database.AddInParameter(cmd, "millsID", System.Data.DbType.Int32,millsID);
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
            // The name is mapped in its own case as "millsID", unlike the insert factory, which
            // returns "MillsID".
            if (dbParameter == "millsID")
            {
                return "millsID";
            }
            else
            {
                throw new ArgumentException(dbParameter);
            }
        }
    }
}
