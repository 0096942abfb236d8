/*
 * Builds a Standard entity from the row the reader is currently on, for the job-and-digest-code
 * query. It reads fourteen columns by name and never calls Read itself, so each call maps exactly
 * one row. Every column must be present in the result set or GetOrdinal throws. A column holding
 * DBNull is skipped, leaving that property as the new entity had it. Each typed getter requires
 * the database column to already be of the matching type.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data.SqlClient;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetStandardByJobIDAndDigestCodeFactory : IDomainObjectFactory<Standard>
    {
        /// <summary>
        /// With database row instance to create GetStandardByJobIDAndDigestCode objects
        /// </summary>
        public Standard Construct(IDataReader reader)
        {
            // A new object is created on every call, so no state carries over from one row to the
            // next.
            Standard entity = new Standard();

            int standardIDIndex = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(standardIDIndex))
            {
                entity.StandardID = reader.GetInt32(standardIDIndex);
            }

            int standardTypeIDIndex = reader.GetOrdinal("StandardTypeID");
            if (!reader.IsDBNull(standardTypeIDIndex))
            {
                entity.StandardTypeID = reader.GetInt32(standardTypeIDIndex);
            }

            // GetBoolean requires a boolean value in the column. A non-null value of another type
            // throws rather than being interpreted.
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
            {
                entity.Active = reader.GetBoolean(activeIndex);
            }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                entity.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                entity.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }

            int standardNameIndex = reader.GetOrdinal("StandardName");
            if (!reader.IsDBNull(standardNameIndex))
            {
                entity.StandardName = reader.GetString(standardNameIndex);
            }

            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            {
                entity.LocationID = reader.GetInt32(locationIDIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                entity.CreatedOn = reader.GetDateTime(createdOnIndex);
            }

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                entity.CreatedBy = reader.GetString(createdByIndex);
            }

            int standardNumberIndex = reader.GetOrdinal("StandardNumber");
            if (!reader.IsDBNull(standardNumberIndex))
            {
                // StandardNumber is read as a 32-bit integer, like the ID columns.
                entity.StandardNumber = reader.GetInt32(standardNumberIndex);
            }

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            {
                entity.Flags = reader.GetInt32(flagsIndex);
            }

            int shortNameIndex = reader.GetOrdinal("ShortName");
            if (!reader.IsDBNull(shortNameIndex))
            {
                entity.ShortName = reader.GetString(shortNameIndex);
            }

            int certificateFilePathIndex = reader.GetOrdinal("CertificateFilePath");
            if (!reader.IsDBNull(certificateFilePathIndex))
            {
                entity.CertificateFilePath = reader.GetString(certificateFilePathIndex);
            }

            int moistHoursLimitIndex = reader.GetOrdinal("MoistHoursLimit");
            if (!reader.IsDBNull(moistHoursLimitIndex))
            {
                // MoistHoursLimit is the only decimal column here. GetDecimal needs a decimal,
                // numeric or money column on the database side.
                entity.MoistHoursLimit = reader.GetDecimal(moistHoursLimitIndex);
            }


            return entity;
        }
    }
}
