/*
 * Turns one row of a SQCGroupDetail result set into a new SQCGroupDetail object. Construct reads
 * whatever row the reader is already on and never calls Read, so the caller advances the reader
 * and calls Construct once per row. Each column is found by name and checked for NULL. A non-NULL
 * column is read with a getter matching its type, and a NULL column is skipped rather than
 * assigned. No state is kept between calls, so one instance can serve every row.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class for constructing the domain object (GetAllFromSQCGroupDetail) from the database.
    /// </summary>
    internal class GetAllFromSQCGroupDetailFactory : IDomainObjectFactory<SQCGroupDetail>
    {        
        /// <summary>
        /// Constructs the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        public SQCGroupDetail Construct(IDataReader reader)
        {
            // A new object is made per call, so any property whose column is NULL keeps whatever
            // value the SQCGroupDetail constructor gives it.
            SQCGroupDetail bo=new SQCGroupDetail();
            // Looking the ordinal up by name lets the procedure return columns in any order. A
            // missing or misspelled column makes GetOrdinal throw, so every column read here must
            // be in the result set.
            int ordSQCGroupDetailID=reader.GetOrdinal("SQCGroupDetailID"); 
            // The NULL check comes first because typed getters such as GetInt64 throw on a
            // database NULL instead of returning a default.
            if (!reader.IsDBNull(ordSQCGroupDetailID)) 
            { 
                bo.SQCGroupDetailID=reader.GetInt64(ordSQCGroupDetailID);
            } 
            int ordSQCGroupID=reader.GetOrdinal("SQCGroupID"); 
            if (!reader.IsDBNull(ordSQCGroupID)) 
            { 
                bo.SQCGroupID=reader.GetInt64(ordSQCGroupID);
            } 
            int ordSQCFunction=reader.GetOrdinal("SQCFunction"); 
            if (!reader.IsDBNull(ordSQCFunction)) 
            { 
                bo.SQCFunction=reader.GetString(ordSQCFunction);
            } 
            int ordSequence=reader.GetOrdinal("Sequence"); 
            if (!reader.IsDBNull(ordSequence)) 
            { 
                // Sequence and Flags are read as 32-bit integers while the two IDs use GetInt64,
                // and each getter has to match the column type the procedure returns.
                bo.Sequence=reader.GetInt32(ordSequence);
            } 
            int ordPrimaryBelongsTo=reader.GetOrdinal("PrimaryBelongsTo"); 
            if (!reader.IsDBNull(ordPrimaryBelongsTo)) 
            { 
                bo.PrimaryBelongsTo=reader.GetString(ordPrimaryBelongsTo);
            } 
            int ordPrimaryRecordID=reader.GetOrdinal("PrimaryRecordID"); 
            if (!reader.IsDBNull(ordPrimaryRecordID)) 
            { 
                bo.PrimaryRecordID=reader.GetString(ordPrimaryRecordID);
            } 
            int ordSecondaryBelongTo=reader.GetOrdinal("SecondaryBelongTo"); 
            if (!reader.IsDBNull(ordSecondaryBelongTo)) 
            { 
                bo.SecondaryBelongTo=reader.GetString(ordSecondaryBelongTo);
            } 
            int ordSecondaryRecordID=reader.GetOrdinal("SecondaryRecordID"); 
            if (!reader.IsDBNull(ordSecondaryRecordID)) 
            { 
                bo.SecondaryRecordID=reader.GetString(ordSecondaryRecordID);
            } 
            int ordDescription=reader.GetOrdinal("Description"); 
            if (!reader.IsDBNull(ordDescription)) 
            { 
                bo.Description=reader.GetString(ordDescription);
            } 
            int ordActive=reader.GetOrdinal("Active"); 
            if (!reader.IsDBNull(ordActive)) 
            { 
                // Active must come back as a boolean column, because a column of a different type
                // can make GetBoolean fail.
                bo.Active=reader.GetBoolean(ordActive);
            } 
            int ordFlags=reader.GetOrdinal("Flags"); 
            if (!reader.IsDBNull(ordFlags)) 
            { 
                bo.Flags=reader.GetInt32(ordFlags);
            } 
            int ordCreatedOn=reader.GetOrdinal("CreatedOn"); 
            if (!reader.IsDBNull(ordCreatedOn)) 
            { 
                bo.CreatedOn=reader.GetDateTime(ordCreatedOn);
            } 
            int ordCreatedBy=reader.GetOrdinal("CreatedBy"); 
            if (!reader.IsDBNull(ordCreatedBy)) 
            { 
                bo.CreatedBy=reader.GetString(ordCreatedBy);
            } 
            int ordLastUpdatedOn=reader.GetOrdinal("LastUpdatedOn"); 
            if (!reader.IsDBNull(ordLastUpdatedOn)) 
            { 
                bo.LastUpdatedOn=reader.GetDateTime(ordLastUpdatedOn);
            } 
            int ordLastUpdatedBy=reader.GetOrdinal("LastUpdatedBy"); 
            if (!reader.IsDBNull(ordLastUpdatedBy)) 
            { 
                bo.LastUpdatedBy=reader.GetString(ordLastUpdatedBy);
            } 
            // Only the non-NULL columns are set on the returned object, and the reader is left on
            // the same row for the caller.
            return bo;
        }
    }
}
