/*
 * Builds JobCoal objects from rows of a coal-job search result. Each row carries the JobCoal
 * columns together with the master-level columns that JobMaster also has. Construct reads thirteen
 * columns by name from the row the reader is on: RCount, the two IDs, the job name, work type,
 * division, location, flags, the four created and updated values, and the coal description. Only
 * non-NULL columns are copied; the rest keep the defaults of a new JobCoal.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobCoalSearchFactory : IDomainObjectFactory<JobCoal>
    {
        /// <summary>
        /// All thirteen column names must appear in the result set, since GetOrdinal throws for a
        /// missing name. A column that is present but NULL is simply skipped.
        /// </summary>
        public JobCoal Construct(IDataReader reader)
        {
            JobCoal jobCoal = new JobCoal();

            // read the data from the data reader, checking that they are not nulls
            int ordinalRCount = reader.GetOrdinal("RCount");
            if(reader.IsDBNull(ordinalRCount) == false)
            {
                jobCoal.RCount = reader.GetInt32(ordinalRCount);
            }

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

            int ordinalJobName = reader.GetOrdinal("JobName");
            if(reader.IsDBNull(ordinalJobName) == false)
            {
                // JobName through LastUpdatedOn are the same columns the JobMaster readers use.
                // JobCoal has matching properties, so a search row fills them on the coal object
                // directly.
                jobCoal.JobName = reader.GetString(ordinalJobName);
            }

            int ordinalWorktypeID = reader.GetOrdinal("WorktypeID");
            if(reader.IsDBNull(ordinalWorktypeID) == false)
            {
                jobCoal.WorktypeID = reader.GetInt32(ordinalWorktypeID);
            }

            int ordinalDivisionID = reader.GetOrdinal("DivisionID");
            if(reader.IsDBNull(ordinalDivisionID) == false)
            {
                jobCoal.DivisionID = reader.GetInt32(ordinalDivisionID);
            }

            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if(reader.IsDBNull(ordinalLocationID) == false)
            {
                jobCoal.LocationID = reader.GetInt32(ordinalLocationID);
            }

            int ordinalFlags = reader.GetOrdinal("Flags");
            if(reader.IsDBNull(ordinalFlags) == false)
            {
                jobCoal.Flags = reader.GetInt32(ordinalFlags);
            }

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if(reader.IsDBNull(ordinalCreatedBy) == false)
            {
                jobCoal.CreatedBy = reader.GetString(ordinalCreatedBy);
            }

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if(reader.IsDBNull(ordinalCreatedOn) == false)
            {
                jobCoal.CreatedOn = (System.DateTime?)reader.GetDateTime(ordinalCreatedOn);
            }

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if(reader.IsDBNull(ordinalLastUpdatedBy) == false)
            {
                jobCoal.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if(reader.IsDBNull(ordinalLastUpdatedOn) == false)
            {
                jobCoal.LastUpdatedOn = (System.DateTime?)reader.GetDateTime(ordinalLastUpdatedOn);
            }

            // The description comes last, but order does not matter, because each column is
            // located by name rather than by position.
            int ordinalJobCoalDescription = reader.GetOrdinal("JobCoalDescription");
            if(reader.IsDBNull(ordinalJobCoalDescription) == false)
            {
                jobCoal.JobCoalDescription = reader.GetString(ordinalJobCoalDescription);
            }

            return jobCoal;
        }
    }
}
