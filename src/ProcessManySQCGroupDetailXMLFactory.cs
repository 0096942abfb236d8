/*
 * Turns each row returned by the ProcessManySQCGroupDetailXML procedure into a SQCGroupDetail. It
 * reads the fifteen columns shared with the other SQCGroupDetail readers plus an ActionRequired
 * column. Construct handles only the row the reader is on, so the caller advances the reader and
 * calls it for each row. Each column is looked up by name, left unset when NULL, and otherwise
 * read with a getter matching its type.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Class for constructing the domain object (ProcessManySQCGroupDetailXML) from the database.
    /// </summary>
    internal class ProcessManySQCGroupDetailXMLFactory : IDomainObjectFactory<SQCGroupDetail>
    {        
        /// <summary>
        /// Constructs the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        public SQCGroupDetail Construct(IDataReader reader)
        {
            // Every row gets a separate object, and unset properties keep the SQCGroupDetail
            // constructor's defaults.
            SQCGroupDetail bo=new SQCGroupDetail();
            // A missing column makes GetOrdinal throw, so the procedure's result set has to
            // include every name read here, ActionRequired included.
            int ordSQCGroupDetailID=reader.GetOrdinal("SQCGroupDetailID"); 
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
                // Sequence uses GetInt32 while the IDs use GetInt64, so changing a column's type
                // in the procedure means changing its getter too.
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
                // SecondaryBelongTo lacks the s of PrimaryBelongsTo, and the lookup string must
                // keep that spelling to match the result set.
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
            // ActionRequired appears only in this reader among those shown. It is read as a string
            // and stays unset when the column is NULL.
            int ordActionRequired=reader.GetOrdinal("ActionRequired"); 
            if (!reader.IsDBNull(ordActionRequired)) 
            { 
                bo.ActionRequired=reader.GetString(ordActionRequired);
            } 
            // The object holds the row's non-NULL columns, and the reader is not advanced.
            return bo;
        }
    }
}
