using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// The job location delete factory.
    /// </summary>
    internal sealed class JobLocationDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="jobLocationID">The job location identifier.</param>
        /// <returns>A db command.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int jobLocationID)
        {
            // The key is the only input; if no row matches, the outcome is up to the stored
            // procedure.
            DbCommand cmd = db.GetStoredProcCommand("DeleteJobLocation");
            db.AddInParameter(cmd, "jobLocationID", DbType.Int32, jobLocationID);
            return cmd;
        }

        /// <summary>
        /// Maps a database column name to the corresponding Business Entity property.
        /// </summary>
        /// <param name="dbParameter">Name of the database parameter.</param>
        /// <returns>
        /// The name of the mapped Business Entity property.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// The <paramref name="dbParameter" /> does not exist in the underlying data store.
        /// </exception>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Unlike the other mappers, the returned property name keeps the lower-case first
                // letter of the parameter name.
                case "jobLocationID":
                    return "jobLocationID";
                default:
                    // Any other name throws ArgumentException, so a validation error from
                    // DeleteJobLocation must name jobLocationID.
                    throw new ArgumentException(
                        string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
