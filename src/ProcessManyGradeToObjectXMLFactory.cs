/*
 * Builds a GradeToObject from a row returned by the ProcessManyGradeToObjectXML procedure. It
 * reads twelve named columns: the eleven stored fields plus ActionRequired.
 * GradeToObjectRepository.ProcessManyGradeToObjectXML passes it to Find as the row factory,
 * alongside ProcessManyGradeToObjectXMLSelectionFactory, which sends the XML. Columns are found by
 * name and skipped when NULL, so a NULL value leaves that property at its default.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyGradeToObjectXMLFactory : IDomainObjectFactory<GradeToObject>
    {
        /// <summary>
        /// Constructs a new GradeToObject instance from a IDataReader.
        /// </summary>
        public GradeToObject Construct(IDataReader reader)
        {
            var obj = new GradeToObject();
            
            int ordGradeToObjectID = reader.GetOrdinal("GradeToObjectID");
            if (!reader.IsDBNull(ordGradeToObjectID))
            {
                // The key is read with GetInt64, so the column must be 64-bit. A 32-bit column
                // throws InvalidCastException here instead of being widened.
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
            // Of the row factories shown, only this one reads ActionRequired. Its string is copied
            // as-is, and this factory does not interpret it.
            int ordActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordActionRequired))
            {
                obj.ActionRequired = reader.GetString(ordActionRequired);
            }
            
            // Returns the object for the current row only. Whether the reader has more rows is
            // decided by the caller.
            return obj;
        }
    }
}
