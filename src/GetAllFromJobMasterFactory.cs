/*
 * Maps rows returned by the GetAllFromJobMaster stored procedure onto JobMaster objects, and
 * supplies the command that returns them. GetAllFromJobMasterSelectionFactory builds a
 * stored-procedure command with no parameters. The caller executes it and passes the reader,
 * already positioned on a row, to Construct. Construct looks up ten columns by name and copies
 * each non-NULL one into the matching property of a new JobMaster.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromJobMasterFactory : IDomainObjectFactory<JobMaster>
    {
        /// <summary>
        /// Reads only the row the reader is already on and never calls Read itself. All ten column
        /// names must exist in the result set, because GetOrdinal throws for an unknown name even
        /// when the value would have been NULL.
        /// </summary>
        public JobMaster Construct(IDataReader reader)
        {
            JobMaster jobMaster = new JobMaster();

            // read the data from the data reader, checking that they are not nulls
            int ordinalJobMasterID = reader.GetOrdinal("JobMasterID");
            if(reader.IsDBNull(ordinalJobMasterID) == false)
            {
                jobMaster.JobMasterID = reader.GetInt64(ordinalJobMasterID);
            }

            int ordinalJobName = reader.GetOrdinal("JobName");
            if(reader.IsDBNull(ordinalJobName) == false)
            {
                jobMaster.JobName = reader.GetString(ordinalJobName);
            }

            // Work type, division, location and flags are read as 32-bit integers, unlike the
            // 64-bit job ID. The result columns must hold matching types, or the typed getters
            // throw.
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
                // The explicit cast wraps the value as a nullable DateTime. A NULL column skips
                // this branch and leaves CreatedOn at its default.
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

    internal sealed class GetAllFromJobMasterSelectionFactory
        : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {

        #region ISelectionFactory Members

        /// <summary>
        /// The NullableIdentity argument is not used, and the command carries no parameters.
        /// </summary>
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {
            return db.GetStoredProcCommand("GetAllFromJobMaster");
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            // With no parameters to map, any name passed here is invalid, so this always throws an
            // ArgumentException that names it.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }
        #endregion
    }
}
