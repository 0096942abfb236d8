/*
 * Maps the current row of the single-type lookup result onto a new WorkCenterType. It reads the
 * same eight columns, in the same order and with the same null handling, as the all-types row
 * mapper. The reader must already be positioned on a row, because Construct never calls Read.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal sealed class GetWorkCenterTypeByWorkCenterTypeIDFactory : IDomainObjectFactory<WorkCenterType>
    {
        /// <summary>
        /// Builds the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public WorkCenterType Construct(IDataReader reader)
        {
            WorkCenterType instance = new WorkCenterType();

            // Columns are found by name, so the procedure may return them in any order, but a
            // missing name makes GetOrdinal throw.
            int worketypeidordinal = reader.GetOrdinal("WorkCenterTypeID");
            if (!reader.IsDBNull(worketypeidordinal))
            {
                // GetInt32 expects a 32-bit integer column; it does not widen or narrow other
                // numeric types.
                instance.WorkCenterTypeID = reader.GetInt32(worketypeidordinal);
            }

            int worketypenameordinal = reader.GetOrdinal("WorkCenterTypeName");
            if (!reader.IsDBNull(worketypenameordinal))
            {
                instance.WorkCenterTypeName = reader.GetString(worketypenameordinal);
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
                // GetDateTime needs a date/time column; a column of another SQL type makes it
                // throw InvalidCastException instead of converting.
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


            // The instance is returned with only the non-null columns copied in.
            return instance;
        }
    }
}
