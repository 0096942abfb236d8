namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Construct many job MMT selection commands.
    /// </summary>
    /// <remarks>
    /// Implementations can make use of stored procedures or inline SQL to implement the 
    /// selection command.
    /// </remarks>
    internal sealed class GetManyJobMMTByJobIDSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<string> Members

        /// <summary>
        /// Construct a <see cref="DbCommand"/> that retrives job materials MMT
        /// </summary>
        /// <param name="db">
        /// The <see cref="Database"/> instance.
        /// </param>
        /// <param name="jobIDs">
        /// The job IDs.
        /// </param>
        /// <returns>
        /// The <see cref="DbCommand"/>
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, string jobIDs)
        {
            // All requested job IDs travel as one string, and how the procedure splits them is
            // decided in the database, not here.
            var cmd = db.GetStoredProcCommand("GetManyJobMMTsByJobID");
            // The parameter name is lower-case "jobIDs", unlike "JobID" in the single lookup, and
            // the mapper below uses the same spelling.
            db.AddInParameter(cmd, "jobIDs", System.Data.DbType.String, jobIDs);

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
                // Must equal the parameter name added above, including case, or the lookup falls
                // through to the exception.
                case "jobIDs":
                    return "jobIDs";

                default:
                    // Unlike the single-job mapper, the message here is only the rejected name
                    // with no resource text.
                    throw new ArgumentException(dbParameter);
            }
        }

        #endregion
    }
}
