/*
 * Builds one WorkCenterType per row of the paged search result. It reads the same eight entity
 * columns as the other WorkCenterType row mappers, plus an RCount column that is copied into the
 * instance's RCount property on every row. The caller advances the reader; Construct only reads
 * the row it is currently on and returns a fresh instance each time.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    internal class GetWorkCenterTypeSearchFactory : IDomainObjectFactory<WorkCenterType>
    {
        /// <summary>
        /// Builds the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public WorkCenterType Construct(IDataReader reader)
        {
            WorkCenterType instance = new WorkCenterType();

            // RCount is read first but, like every other column, is looked up by name, so its
            // position in the result does not matter; the search procedure must still return it or
            // GetOrdinal throws.
            int rcount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rcount))
            {
                // A null RCount leaves the property unset on this row rather than letting GetInt32
                // throw.
                instance.RCount = reader.GetInt32(rcount);
            }

            int workcentertypeidOrdinal = reader.GetOrdinal("WorkCenterTypeID");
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
