namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.Common;
    using System.Globalization;

    using BraveNor.LIMS.DAL.DataAccess.Generic;

    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Construct job MMT selection commands.
    /// </summary>
    /// <remarks>
    /// Implementations can make use of stored procedures or inline SQL to implement the 
    /// selection command.
    /// </remarks>
    internal sealed class GetJobMMTByJobIDSelectionFactory : ISelectionFactory<long>,
    IDbToBusinessEntityNameMapper
    {
        #region ISelectionFactory<long> Members

        /// <summary>
        /// Construct a <see cref="DbCommand"/> that retrives the Job Material MMT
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
        public DbCommand ConstructSelectCommand(Database db, long JobID)
        {
            // Parameter names are passed without the at sign prefix, and the Database class
            // supplies the provider's prefix when it builds the parameter.
            var cmd = db.GetStoredProcCommand("GetJobMMTByJobID");
            // Int64 matches the long job ID, so identifiers above int range are not truncated.
            db.AddInParameter(cmd, "JobID", System.Data.DbType.Int64, JobID);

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
            // Only "JobID" is a known parameter; any other name is rejected so a mismatch with the
            // command shows up immediately.
            switch (dbParameter)
            {
                case "JobID":
                    return "JobID";

                default:
                    // The formatted resource message becomes the exception text and the unknown
                    // name is reported as the parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
