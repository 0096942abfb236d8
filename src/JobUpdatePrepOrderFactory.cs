using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Although it implements IDeleteFactory, it builds an update of job prep order from XML. This
    /// lets the base Remove method run it.
    /// </summary>
    internal class JobUpdatePrepOrderFactory : IDeleteFactory<JobUpdatePrepOrderIdentity>, IDbToBusinessEntityNameMapper
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public JobUpdatePrepOrderFactory()
        {
        }

        /// <summary>
        /// Method to construct stored procedure
        /// </summary>
        /// <param name="db">This parameter is mandatory and has no default value.</param>
        /// <param name="domainObject">This parameter is mandatory and has no default value.</param>
        /// <returns>Returns DbCommand object</returns>
        public DbCommand ConstructDeleteCommand(Database db, JobUpdatePrepOrderIdentity domainObject)
        {
            DbCommand cmd = db.GetStoredProcCommand("UpdateJobPrepOrderXML");

            // The whole set of jobs travels as one XML string, so the procedure reads and applies
            // every item in a single call.
            db.AddInParameter(cmd, "jobXML", DbType.String, domainObject.jobXML);
            // priorityID is nullable and is passed as it is, with no check for a missing value.
            db.AddInParameter(cmd, "priorityID", DbType.Int32, domainObject.priorityID);

            return cmd;
        }

        /// <summary>
        /// Method to map business entity property to database parameter
        /// </summary>
        /// <param name="dbParameter">This parameter is mandatory and has no default value.</param>
        /// <returns>Returns string</returns>
        public string MapDbParameterToBusinessEntityProperty(String dbParameter)
        {
            // Maps procedure parameter names to the PascalCase names used in validation errors.
            // Any other name throws ArgumentException.
            switch (dbParameter)
            {
                case "jobXML":
                    return "JobXML";
                case "priorityID":
                    return "PriorityID";
                default:
                    throw new ArgumentException(dbParameter);
            }
        }
    }
}
