/*
 * Maps one row of a standard-set search result into a StandardSet by looking each column up by
 * name and copying it into the matching property. Construct is called once per row by whoever owns
 * and advances the reader; it does not move the reader. NULL columns are skipped, except
 * StandardSetID, which must be present and non-NULL.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetStandardSetSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.StandardSet>
    {
        public StandardSet Construct(IDataReader reader)
        {
            StandardSet standardSet = new StandardSet();
 
            int ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.Active = reader.GetBoolean(ordinal);
            }
 
            // RCount is read from every row like the other columns. The result set must include
            // it, or GetOrdinal throws for each row.
            ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.RCount = reader.GetInt32(ordinal);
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
 
            // StandardSetID is the only column read without an IsDBNull guard. A NULL here makes
            // GetInt32 throw instead of producing an object, so every row of the result must carry
            // the key.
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
 
            // DivisionID is read with GetInt16, so the column must come back as a 16-bit integer.
            // With SqlDataReader a wider integer column is not narrowed, and the read throws.
            ordinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.DivisionID = reader.GetInt16(ordinal);
            }
 
            ordinal = reader.GetOrdinal("Standards");
            if (!reader.IsDBNull(ordinal))
            {
                standardSet.Standards = reader.GetString(ordinal);
            }
 
            return standardSet;
        }
    }
} 
