namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// The factory used to construct delete command s with stored procedures.
    /// </summary>
    internal sealed class JobMMTDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
    {
        #region IDeleteFactory<long> Members  
        /// <summary>
        /// Construct a <see cref="DbCommand"/> that deletes a job MMT
        /// </summary>
        /// <param name="db">
        /// The <see cref="Database"/> instance.
        /// </param>
        /// <param name="JobID">
        /// The job ID.
        /// </param>
        /// <returns>
        /// The <see cref="DbCommand"/>
        /// </returns>
        public DbCommand ConstructDeleteCommand(Database db,long JobID)
        {
            // The delete goes by job ID alone, and any effect on related rows is decided by the
            // procedure.
            var cmd = db.GetStoredProcCommand("DeleteJobMMT");
            // Int64 matches the long job ID, the same key as the single lookup.
            db.AddInParameter(cmd, "JobID", DbType.Int64, JobID);

            return cmd;
        }
        #endregion

        #region IDbToBusinessEntityNameMapper Members

        /// <summary>
        /// Maps the DB parameter to the corresponding Property on the business entity.
        /// </summary>
        /// <param name="dbParameter">
        /// The parameter name as defined in the command.
        /// </param>
        /// <returns>
        /// The property name on the business entity that corresponds to the <paramref name="dbParameter"/>.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // Only "JobID" maps; any other parameter name throws so that a mismatch surfaces
                // at once.
                case "JobID":
                    return "JobID";

                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
