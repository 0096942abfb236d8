/*
 * Turns the current row of a data reader into a StandardSet. Construct reads each column by name
 * and copies it into the matching property when the column is not DBNull, then returns the filled
 * object. It keeps no state, so one instance can map any number of rows. The caller owns advancing
 * and closing the reader.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;
    internal class GetAllFromStandardSetFactory :
        IDomainObjectFactory<StandardSet>
    {
        /// <summary>
        /// Reads only the row the reader is already on. Properties whose columns are DBNull keep
        /// the values a new StandardSet starts with.
        /// </summary>
        public StandardSet Construct(IDataReader reader)
        {
            StandardSet standardSet = new StandardSet();

            // Ordinals are looked up by column name, so column order in the result set does not
            // matter. A missing column makes GetOrdinal throw.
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

            // StandardSetID is read with no DBNull check, so the result set must always supply it;
            // a null here makes GetInt32 throw.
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
            if (!reader.IsDBNull(ordinal))
            {
                // DivisionID is read as a 16-bit integer, so the column's type has to match Int16.
                standardSet.DivisionID = reader.GetInt16(ordinal);
            }

            return standardSet;
        }
    }
}
