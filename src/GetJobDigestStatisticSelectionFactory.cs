using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents a factory that can construct an instance of Command class that can be used
    /// to obtain the job digest statistics for a location.
    /// </summary>
    internal sealed class GetJobDigestStatisticSelectionFactory : ISelectionFactory<Int32>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructs a command that can be used to obtain the job digest statistics from the database.
        /// </summary>
        /// <param name="db">The database from where to obtain the statistics. This will be automatically supplied.</param>
        /// <param name="locationID">The LocationID.</param>
        /// <returns>
        /// A command that can be used to obtain the job digest statistics from the database.
        /// </returns>
        public DbCommand ConstructSelectCommand(Database db, Int32 locationID)
        {
            // The procedure name differs from the class name; the digest counts are produced by
            // GetPriorityDigestCounts.
            DbCommand cmd = db.GetStoredProcCommand("GetPriorityDigestCounts");
            // The location is the only filter passed, and it is never null because it is a
            // non-nullable Int32.
            db.AddInParameter(cmd, "locationID", DbType.Int32, locationID);

            return cmd;
        }

        /// <summary>
        /// Maps a specified database parameter name to the corresponding business entity property.
        /// </summary>
        /// <param name="dbParameter">The database parameter to map.</param>
        /// <returns>
        /// The name of the business entity property corresponding to the specified database parameter.
        /// </returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Used only to translate the parameter name in a validation error raised by this
            // procedure.
            switch (dbParameter)
            {
                case "locationID":
                    // Returns the name unchanged in camel case rather than mapping it to an entity
                    // property.
                    return "locationID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
