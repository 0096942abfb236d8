using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a select command using <paramref name="jobID"/>.
    /// </summary>
    internal sealed class GetTestByJobIDsSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
    {


        /// <summary>
        /// Files a select command using <paramref name="jobID"/>.
        /// </summary>
        /// <param name="db">An instance of the <see cref="T:Microsoft.Practices.EnterpriseLibrary.Data.Database"/> class to use to fill the command.</param>
        /// <param name="jobID">An instance of the <see cref="T:System.Int64"/> class to use as the parameter value.</param>
        /// <returns>An instance of the <see cref="T:System.Data.Common.DbCommand"/> class that represents the select command.</returns>
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            // The procedure is GetTestByJobID, singular, even though the class name says JobIDs.
            // Only one job ID is sent.
            DbCommand result = db.GetStoredProcCommand("GetTestByJobID");
            // The job ID is passed as Int64 with no range check, so 0 or negative values reach the
            // procedure as they are.
            db.AddInParameter(result, "jobID", System.Data.DbType.Int64, jobID);
            return result;
        }

        /// <summary>
        /// Maps a database parameter name to a business entity property name.
        /// </summary>
        /// <param name="dbParameter">The name of the database parameter to be mapped.</param>
        /// <returns>The business entity property name.</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // "jobID" maps to "jobID" with its lowercase first letter unchanged. The match is
            // case-sensitive, so "JobID" would throw.
            if (true) {
            switch (dbParameter) {
                case "jobID":
                    return "jobID";
                default:
                    break;
            }
            }
            // Unmatched names throw ArgumentException carrying the rejected name.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
    }
}
