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
    /// Delete Command Factory class.
    /// </summary>
    internal sealed class JobResultExportsDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteCommandFactory Members

        /// <summary>
        /// Construct a database command.
        /// </summary>
        /// <param name="db">Instance to be used to create the database command object.</param>
        /// <param name="jobResultExportsID">Domain object to delete.</param>
        /// <returns>A database command.</returns>
        /// <seealso cref="IDeleteFactory{int}.ConstructDeleteCommand"/>
        public DbCommand ConstructDeleteCommand(Database db, int jobResultExportsID)
        {
            // Deletion is by key only; the rest of the entity is not sent, so no concurrency value
            // is checked in this command.
            DbCommand dbCommand = db.GetStoredProcCommand("DeleteJobResultExports"); //SPNAME
            // A key that matches no row is passed through as it is; whether that raises an error
            // is up to the procedure.
            db.AddInParameter(dbCommand, "jobResultExportsID", DbType.Int32, jobResultExportsID);
            return dbCommand;
        }

        /// <summary>
        /// Maps parameter names used in a database calls to properties of business entity class(es).
        /// </summary>
        /// <param name="dbParameter">DB parameter to map to business entity property</param>
        /// <returns>Business entity property that corresponds to the DB parameter.</returns>
        /// <seealso cref="IDbToBusinessEntityNameMapper.MapDbParameterToBusinessEntityProperty"/>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "jobResultExportsID":
                    // The key maps to the camel-case name itself, not to the JobResultExportsID
                    // property name.
                    return "jobResultExportsID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
