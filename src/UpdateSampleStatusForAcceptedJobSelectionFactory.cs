using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Bravenor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.DataAccess;
    using Microsoft.Practices.EnterpriseLibrary.Data;

    /// <summary>
    /// Unlike the other factories here this one is public and not sealed, and it builds an update
    /// command through the selection interface.
    /// </summary>
    public class UpdateSampleStatusForAcceptedJobSelectionFactory : ISelectionFactory<Int64>, IDbToBusinessEntityNameMapper
    {
        /// <summary> 
        /// Constructs a selection command for updating Sample's Status of the Accepted Job.
        /// </summary>
        /// <param name="jobID">Job id</param>
        /// <returns>DbCommand</returns>
        public DbCommand ConstructSelectCommand(Database db, long jobID)
        {
            var cmd = db.GetStoredProcCommand("UpdateSampleStatusForAcceptedJob");
            // The job id goes in as Int64, matching the long argument.
            db.AddInParameter(cmd, "jobID", DbType.Int64, jobID);
            return cmd;
        }

        /// <summary> 
        /// Interface method implementation. Transform database column name
        /// to business entity propert name.
        /// </summary>
        /// <param name="dbParameter">db parameter</param>
        /// <returns>string</returns>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only jobID maps; anything else throws ArgumentException.
            switch (dbParameter)
            {
                case "jobID":
                    return "JobID";

                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
