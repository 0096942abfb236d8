/*
 * Maps one reader row from the single-set lookup into a StandardSet, using the same column names,
 * types and DBNull handling as the all-sets mapper. Each column is found by name and copied only
 * when it holds a value, and the filled object is returned. The class keeps no state between rows.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    internal class GetStandardSetByStandradSetIDFactory :
        IDomainObjectFactory<StandardSet>
    {
        /// <summary>
        /// The reader must already be positioned on a row, since nothing here calls Read.
        /// </summary>
        public StandardSet Construct(IDataReader reader)
        {
            StandardSet standardSet = new StandardSet();

            // A column left DBNull leaves that property at whatever the new StandardSet holds.
            int ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.Active = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.LocationID = reader.GetInt32(ordinal);
            }

            // This is the only column read without a DBNull check, so a row lacking a
            // StandardSetID value makes GetInt32 throw instead of leaving a default.
            ordinal = reader.GetOrdinal("StandardSetID");
            standardSet.StandardSetID = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("StandardSetName");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.StandardSetName = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("StandardTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.StandardTypeID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("DivisionID");
            // Read as Int16, so a column of another integer width fails at GetInt16.
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.DivisionID = reader.GetInt16(ordinal);
            }

            return standardSet;
        }
    }
}
