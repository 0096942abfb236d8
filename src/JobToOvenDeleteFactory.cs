/*
 * Deletes the link between one job and one oven. DeleteJobToOvenIdentity carries the two ids, and
 * JobToOvenDeleteFactory turns them into a call to the DeleteJobToOven stored procedure. The
 * factory also maps procedure parameter names back to property names, so database errors can name
 * the property involved.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Parameter object for the delete. The constructor sets both ids, and the setters can change
    /// them afterwards.
    /// </summary>
    class DeleteJobToOvenIdentity
    {
        private long jobIDField;

        private int ovenIDField;

        public DeleteJobToOvenIdentity(long jobID, int ovenID)
        {
            this.JobID = jobID;
            this.OvenID = ovenID;
        }

        public long JobID
        {
            get
            {
                return this.jobIDField;
            }
            set
            {
                this.jobIDField = value;
            }
        }

        public int OvenID
        {
            get
            {
                return this.ovenIDField;
            }
            set
            {
                this.ovenIDField = value;
            }
        }
    }

    internal sealed class JobToOvenDeleteFactory : IDeleteFactory<DeleteJobToOvenIdentity>, IDbToBusinessEntityNameMapper

    {
        public JobToOvenDeleteFactory() { }

        #region IDeleteFactory Members

        public DbCommand ConstructDeleteCommand(Database db, DeleteJobToOvenIdentity domainObj)
        {
            // Only the job id and oven id are sent. Nothing else identifies the link being
            // removed.
            DbCommand command = db.GetStoredProcCommand("DeleteJobToOven");
            db.AddInParameter(command, "jobID", DbType.Int64, domainObj.JobID);
            db.AddInParameter(command, "ovenID", DbType.Int32, domainObj.OvenID);
            return command;
        }

        #endregion

        #region IDbToBusinessEntityNameMapper Members

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                // This also accepts jobToOvenID, which the delete command never adds, so a message
                // naming it still maps.
                case "jobToOvenID":
                    return "JobToOvenID";

                case "jobID":
                    return "JobID";

                case "ovenID":
                    return "OvenID";

                default:
                    // Unknown names throw ArgumentException. Its message comes from
                    // GenericResources, and the unmatched name is passed as the parameter name.
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }

        #endregion
    }
}
