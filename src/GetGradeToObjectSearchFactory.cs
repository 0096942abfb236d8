/*
 * Builds a GradeToObject from one row of the search result set, copying twelve named columns into
 * same-named properties, starting with RCount. GradeToObjectRepository.GetGradeToObjectSearch
 * passes it to Find as the row factory, next to GetGradeToObjectSearchSelectionFactory, which
 * builds the command whose rows arrive here. Like the other row factories, it reads only the
 * current row, looks columns up by name and skips assignment for NULL values.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetGradeToObjectSearchFactory : IDomainObjectFactory<GradeToObject>
    {
        /// <summary>
        /// Constructs a new GradeToObject instance from a IDataReader.
        /// </summary>
        public GradeToObject Construct(IDataReader reader)
        {
            var obj = new GradeToObject();
            
            // Of the row factories shown, only this one reads RCount. A search procedure that
            // stops returning this column makes GetOrdinal throw on the first row.
            int ordRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordRCount))
            {
                obj.RCount = reader.GetInt32(ordRCount);
            }
            int ordGradeToObjectID = reader.GetOrdinal("GradeToObjectID");
            if (!reader.IsDBNull(ordGradeToObjectID))
            {
                // GradeToObjectID and RecordID are read with GetInt64, so they need 64-bit integer
                // columns, while GradeID uses GetInt32. Swapping these accessors throws
                // InvalidCastException instead of converting the value.
                obj.GradeToObjectID = reader.GetInt64(ordGradeToObjectID);
            }
            int ordGradeID = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(ordGradeID))
            {
                obj.GradeID = reader.GetInt32(ordGradeID);
            }
            int ordGradeToObjectName = reader.GetOrdinal("GradeToObjectName");
            if (!reader.IsDBNull(ordGradeToObjectName))
            {
                obj.GradeToObjectName = reader.GetString(ordGradeToObjectName);
            }
            int ordBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordBelongsTo))
            {
                obj.BelongsTo = reader.GetString(ordBelongsTo);
            }
            int ordRecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordRecordID))
            {
                obj.RecordID = reader.GetInt64(ordRecordID);
            }
            int ordValue1 = reader.GetOrdinal("Value1");
            if (!reader.IsDBNull(ordValue1))
            {
                obj.Value1 = reader.GetString(ordValue1);
            }
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                obj.Flags = reader.GetInt32(ordFlags);
            }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                obj.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                obj.CreatedBy = reader.GetString(ordCreatedBy);
            }
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                obj.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                obj.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }
            
            // Any property whose column held NULL is left unset on the returned object.
            return obj;
        }
    }
}
