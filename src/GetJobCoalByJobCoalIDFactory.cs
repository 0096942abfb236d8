/*
 * Fetches a single JobCoal by its 64-bit ID. The selection factory builds the
 * GetJobCoalByJobCoalID command with one input parameter, and the caller runs it. Construct then
 * copies the ID, master ID and description of the current row into a new JobCoal, skipping NULL
 * columns.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobCoalByJobCoalIDFactory : IDomainObjectFactory<JobCoal>
    {
        /// <summary>
        /// Column handling matches the get-all JobCoal reader. Each of the three names must be
        /// present in the result, and a NULL leaves the new object's default in place.
        /// </summary>
        public JobCoal Construct(IDataReader reader)
        {
            JobCoal jobCoal = new JobCoal();

            // read the data from the data reader, checking that they are not nulls
            int ordinalJobCoalID = reader.GetOrdinal("JobCoalID");
            if(reader.IsDBNull(ordinalJobCoalID) == false)
            {
                jobCoal.JobCoalID = reader.GetInt64(ordinalJobCoalID);
            }

            int ordinalJobMasterID = reader.GetOrdinal("JobMasterID");
            if(reader.IsDBNull(ordinalJobMasterID) == false)
            {
                jobCoal.JobMasterID = reader.GetInt64(ordinalJobMasterID);
            }

            int ordinalJobCoalDescription = reader.GetOrdinal("JobCoalDescription");
            if(reader.IsDBNull(ordinalJobCoalDescription) == false)
            {
                jobCoal.JobCoalDescription = reader.GetString(ordinalJobCoalDescription);
            }

            return jobCoal;
        }
    }

    internal sealed class GetJobCoalByJobCoalIDSelectionFactory
        : ISelectionFactory<System.Int64>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, System.Int64 JobCoalID)
        {

            DbCommand command = db.GetStoredProcCommand("GetJobCoalByJobCoalID");

            // This parameter name must match the procedure's parameter and the case label accepted
            // by the mapper below.
            db.AddInParameter(command, "JobCoalID", DbType.Int64, JobCoalID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // Only JobCoalID is known, and it maps to the property with the same name. Any other
            // name, including a different letter case, throws ArgumentException carrying that
            // name.
            switch(dbParameter)
            {
                case "JobCoalID":
                    return "JobCoalID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
