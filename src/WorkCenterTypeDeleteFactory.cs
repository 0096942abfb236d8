namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// This is a delete handler which deletes a WorkCenterType instance from the database.
    /// </summary>
    internal sealed class WorkCenterTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs the delete command.
        /// </summary>
        /// <param name="db">The database.</param>
        /// <param name="WorkCenterTypeID">The work center type ID.</param>
        /// <returns>A command for performing the delete.</returns>
        public DbCommand ConstructDeleteCommand(Database db, int WorkCenterTypeID)
        {
            DbCommand command = db.GetStoredProcCommand("DeleteWorkCenterType");
            // The ID parameter uses the same capitalised name as in the by-ID select, and the
            // mapper matches it exactly.
            db.AddInParameter(command, "WorkCenterTypeID", DbType.Int32, WorkCenterTypeID);
            return command;
        }

        /// <summary>
        /// Maps the name of the db parameter to business entity property.
        /// </summary>
        /// <param name="dbParameter">The db parameter.</param>
        /// <returns>
        /// Business entity property name
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only the ID parameter can be reported back as the source of a validation error.
            if (dbParameter == "WorkCenterTypeID")
            {
                return "WorkCenterTypeID";
            }

            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
