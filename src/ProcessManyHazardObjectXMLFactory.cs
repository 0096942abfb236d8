/*
 * Maps each row of the ProcessManyHazardObjectXML result onto a new HazardObject, reading columns
 * by name and skipping any that are NULL. HazardObjectRepository.ProcessManyHazardObjectXML pairs
 * it with ProcessManyHazardObjectXMLSelectionFactory, so each result row becomes one entity. It
 * reads the same record columns as GetHazardObjectSearchFactory, leaves out RCount and adds
 * ActionRequired, so the procedure must return columns with exactly those names.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyHazardObjectXMLFactory : IDomainObjectFactory<HazardObject>
    {
        public HazardObject Construct(IDataReader reader)
        {
            var businessEntity = new HazardObject();
            // A missing column makes GetOrdinal throw, so all thirteen names read here must appear
            // in the result set, even when every value in a column is NULL.
            int ordHazardObjectID = reader.GetOrdinal("HazardObjectID");
            if (!reader.IsDBNull(ordHazardObjectID))
            {
                businessEntity.HazardObjectID = reader.GetInt32(ordHazardObjectID);
            }
            int ordHazardID = reader.GetOrdinal("HazardID");
            if (!reader.IsDBNull(ordHazardID))
            {
                businessEntity.HazardID = reader.GetInt32(ordHazardID);
            }
            int ordNoteID = reader.GetOrdinal("NoteID");
            if (!reader.IsDBNull(ordNoteID))
            {
                // NoteID is read as a 64-bit integer and the two dates with GetDateTime. Each
                // column's database type has to match its getter, or the read throws
                // InvalidCastException.
                businessEntity.NoteID = reader.GetInt64(ordNoteID);
            }
            int ordSeverity = reader.GetOrdinal("Severity");
            if (!reader.IsDBNull(ordSeverity))
            {
                businessEntity.Severity = reader.GetString(ordSeverity);
            }
            int ordBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordBelongsTo))
            {
                businessEntity.BelongsTo = reader.GetString(ordBelongsTo);
            }
            int ordRecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordRecordID))
            {
                businessEntity.RecordID = reader.GetString(ordRecordID);
            }
            int ordActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordActive))
            {
                businessEntity.Active = reader.GetBoolean(ordActive);
            }
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                businessEntity.Flags = reader.GetInt32(ordFlags);
            }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                businessEntity.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                businessEntity.CreatedBy = reader.GetString(ordCreatedBy);
            }
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                businessEntity.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                businessEntity.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }
            // ActionRequired is the one column this factory reads that the search factory does
            // not; it is copied as a string.
            int ordActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ordActionRequired))
            {
                businessEntity.ActionRequired = reader.GetString(ordActionRequired);
            }
            return businessEntity;
        }
    }
}
