/*
 * Supplies two pieces for the HazardObject search: a row mapper that builds one entity per result
 * row, and a holder for the search arguments. HazardObjectRepository fills
 * GetHazardObjectSearchIdentity from its method arguments. GetHazardObjectSearchSelectionFactory
 * then turns it into GetHazardObjectSearch parameters, and the repository's Find call receives
 * this row mapper to build the entities. The same row mapper is also used for
 * GetManyHazardObjectsByField, so that result must carry the same column names, RCount included.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetHazardObjectSearchFactory : IDomainObjectFactory<HazardObject>
    {
        public HazardObject Construct(IDataReader reader)
        {
            // Starts from a fresh entity, so a NULL column leaves its property at whatever the
            // HazardObject constructor sets.
            var businessEntity = new HazardObject();
            // RCount is read just like the record columns, so every result mapped here must
            // include it. Without it, GetOrdinal throws before any later column is read.
            int ordRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordRCount))
            {
                businessEntity.RCount = reader.GetInt32(ordRCount);
            }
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
                // NoteID is read with GetInt64, so the column must hold a 64-bit integer or the
                // read throws InvalidCastException.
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
                // Active is read with GetBoolean, so this column must have a boolean database
                // type.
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
            return businessEntity;
        }
    }

    /// <summary>
    /// Carries the search arguments from HazardObjectRepository.GetHazardObjectSearch to the
    /// selection factory in one object. Filters and the paging and sort values (CurrentPage,
    /// PageSize, SortBy) travel together, and a null filter is handed on unchanged.
    /// </summary>
    internal class GetHazardObjectSearchIdentity
    {
        public GetHazardObjectSearchIdentity(int? hazardID, int? noteID, string severity, string belongsTo, string recordID, bool? active, int? flags, int? currentPage, int? pageSize, string sortBy)
        {
            HazardID = hazardID;
            NoteID = noteID;
            Severity = severity;
            BelongsTo = belongsTo;
            RecordID = recordID;
            Active = active;
            Flags = flags;
            CurrentPage = currentPage;
            PageSize = pageSize;
            SortBy = sortBy;
        }
        public int? HazardID { get; set; }
        public int? NoteID { get; set; }
        public string Severity { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public bool? Active { get; set; }
        public int? Flags { get; set; }
        public int? CurrentPage { get; set; }
        public int? PageSize { get; set; }
        public string SortBy { get; set; }
    }
}
