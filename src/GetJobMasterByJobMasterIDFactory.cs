/*
 * Loads one JobMaster by its 64-bit ID. GetJobMasterByJobMasterIDSelectionFactory wraps the
 * GetJobMasterByJobMasterID procedure with a single Int64 input parameter. After the caller
 * executes it, Construct reads the current row into a new JobMaster. It uses the same ten columns
 * and the same NULL handling as the get-all JobMaster reader.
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
    internal sealed class GetJobMasterByJobMasterIDFactory : IDomainObjectFactory<JobMaster>
    {
        /// <summary>
        /// Reads the row the caller has already positioned the reader on and does not call Read
        /// itself. Every one of the ten column names must exist in the result, or GetOrdinal
        /// throws.
        /// </summary>
        public JobMaster Construct(IDataReader reader)
        {
            JobMaster jobMaster = new JobMaster();

            // read the data from the data reader, checking that they are not nulls
            int ordinalJobMasterID = reader.GetOrdinal("JobMasterID");
            // IsDBNull is checked before each typed getter because the getters throw on a NULL
            // value. Skipping a NULL column leaves the property at its default.
            if(reader.IsDBNull(ordinalJobMasterID) == false)
            {
                jobMaster.JobMasterID = reader.GetInt64(ordinalJobMasterID);
            }

            int ordinalJobName = reader.GetOrdinal("JobName");
            if(reader.IsDBNull(ordinalJobName) == false)
            {
                jobMaster.JobName = reader.GetString(ordinalJobName);
            }

            int ordinalWorktypeID = reader.GetOrdinal("WorktypeID");
            if(reader.IsDBNull(ordinalWorktypeID) == false)
            {
                jobMaster.WorktypeID = reader.GetInt32(ordinalWorktypeID);
            }

            int ordinalDivisionID = reader.GetOrdinal("DivisionID");
            if(reader.IsDBNull(ordinalDivisionID) == false)
            {
                jobMaster.DivisionID = reader.GetInt32(ordinalDivisionID);
            }

            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if(reader.IsDBNull(ordinalLocationID) == false)
            {
                jobMaster.LocationID = reader.GetInt32(ordinalLocationID);
            }

            // Flags is copied as a raw Int32, and none of its bits are interpreted here.
            int ordinalFlags = reader.GetOrdinal("Flags");
            if(reader.IsDBNull(ordinalFlags) == false)
            {
                jobMaster.Flags = reader.GetInt32(ordinalFlags);
            }

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if(reader.IsDBNull(ordinalCreatedBy) == false)
            {
                jobMaster.CreatedBy = reader.GetString(ordinalCreatedBy);
            }

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if(reader.IsDBNull(ordinalCreatedOn) == false)
            {
                // The cast stores the timestamp as a nullable DateTime. A NULL column leaves
                // CreatedOn unset rather than taking a placeholder date.
                jobMaster.CreatedOn = (System.DateTime?)reader.GetDateTime(ordinalCreatedOn);
            }

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if(reader.IsDBNull(ordinalLastUpdatedBy) == false)
            {
                jobMaster.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if(reader.IsDBNull(ordinalLastUpdatedOn) == false)
            {
                jobMaster.LastUpdatedOn = (System.DateTime?)reader.GetDateTime(ordinalLastUpdatedOn);
            }

            return jobMaster;
        }
    }

    internal sealed class GetJobMasterByJobMasterIDSelectionFactory
        : ISelectionFactory<System.Int64>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        public DbCommand ConstructSelectCommand(Database db, System.Int64 JobMasterID)
        {

            DbCommand command = db.GetStoredProcCommand("GetJobMasterByJobMasterID");

            // The ID is added as an Int64 input parameter. Its name is the only one the mapper
            // below accepts, so a change to it must be made in both places.
            db.AddInParameter(command, "JobMasterID", DbType.Int64, JobMasterID);

            return command;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // The comparison is case-sensitive: only JobMasterID maps, to the property of the same
            // name, and every other string throws ArgumentException.
            switch(dbParameter)
            {
                case "JobMasterID":
                    return "JobMasterID";
                default:
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
            }
        }
        #endregion
    }
}
