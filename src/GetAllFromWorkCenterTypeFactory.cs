/*
 * Turns one row of the result for the all-work-center-types query into a WorkCenterType entity.
 * Construct reads the reader's current row without advancing it, so the caller must position the
 * reader with Read before each call, and each call returns a new instance. Each of the eight
 * columns is looked up by name and checked for database null. When it is not null, it is copied
 * into the matching property using the getter for its SQL type.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetAllFromWorkCenterTypeFactory : IDomainObjectFactory<WorkCenterType>
    {
        /// <summary>
        /// Builds the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public WorkCenterType Construct(IDataReader reader)
        {
            WorkCenterType instance = new WorkCenterType();

            // GetOrdinal throws IndexOutOfRangeException when the result set has no column by this
            // name, so every column read below must be present even when its value is null.
            int workcentertypeidOrdinal = reader.GetOrdinal("WorkCenterTypeID");

            // A null column skips the assignment, leaving the property as the new instance set it
            // rather than letting GetInt32 throw.
            if (!reader.IsDBNull(workcentertypeidOrdinal))
            {
                instance.WorkCenterTypeID = reader.GetInt32(workcentertypeidOrdinal);
            }

            int workcentertypenameOrdinal = reader.GetOrdinal("WorkCenterTypeName");

            if (!reader.IsDBNull(workcentertypenameOrdinal))
            {
                instance.WorkCenterTypeName = reader.GetString(workcentertypenameOrdinal);
            }

            int locationidOrdinal = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(locationidOrdinal))
            {
                instance.LocationID = reader.GetInt32(locationidOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");

            if (!reader.IsDBNull(flagsOrdinal))
            {
                instance.Flags = reader.GetInt32(flagsOrdinal);
            }

            int lastupdatedonOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(lastupdatedonOrdinal))
            {
                instance.LastUpdatedOn = reader.GetDateTime(lastupdatedonOrdinal);
            }

            int lastupdatedbyOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(lastupdatedbyOrdinal))
            {
                instance.LastUpdatedBy = reader.GetString(lastupdatedbyOrdinal);
            }

            int createdonOrdinal = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(createdonOrdinal))
            {
                instance.CreatedOn = reader.GetDateTime(createdonOrdinal);
            }

            int createdbyOrdinal = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(createdbyOrdinal))
            {
                instance.CreatedBy = reader.GetString(createdbyOrdinal);
            }

            return instance;
        }
    }
}
