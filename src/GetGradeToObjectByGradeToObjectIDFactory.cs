/*
 * Turns the current reader row into a new GradeToObject, reading the same eleven columns in the
 * same way as GetAllFromGradeToObjectFactory. The caller advances the reader and decides which
 * row's object to keep.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetGradeToObjectByGradeToObjectIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.GradeToObject>
    {
        /// <summary>
        /// Each column is found by name through GetOrdinal, so the result set must include all
        /// eleven columns; a missing column makes GetOrdinal throw and no entity is returned.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.GradeToObject Construct(IDataReader reader)
        {
            // Starts from a new entity, so any DBNull column leaves its property at the value the
            // new object already holds.
            BraveNor.LIMS.DAL.BusinessEntities.GradeToObject businessEntitiesGradeToObject = new BraveNor.LIMS.DAL.BusinessEntities.GradeToObject();

            // GradeToObjectID and RecordID use GetInt64, and GradeID and Flags use GetInt32, so
            // the column types must match those getters exactly.
            int GradeToObjectIDColIdx = reader.GetOrdinal("GradeToObjectID");
            if (!reader.IsDBNull(GradeToObjectIDColIdx))
                businessEntitiesGradeToObject.GradeToObjectID = reader.GetInt64(GradeToObjectIDColIdx);

            int GradeIDColIdx = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(GradeIDColIdx))
                businessEntitiesGradeToObject.GradeID = reader.GetInt32(GradeIDColIdx);

            int GradeToObjectNameColIdx = reader.GetOrdinal("GradeToObjectName");
            if (!reader.IsDBNull(GradeToObjectNameColIdx))
                businessEntitiesGradeToObject.GradeToObjectName = reader.GetString(GradeToObjectNameColIdx);

            int BelongsToColIdx = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(BelongsToColIdx))
                businessEntitiesGradeToObject.BelongsTo = reader.GetString(BelongsToColIdx);

            int RecordIDColIdx = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(RecordIDColIdx))
                businessEntitiesGradeToObject.RecordID = reader.GetInt64(RecordIDColIdx);

            int Value1ColIdx = reader.GetOrdinal("Value1");
            if (!reader.IsDBNull(Value1ColIdx))
                businessEntitiesGradeToObject.Value1 = reader.GetString(Value1ColIdx);

            int FlagsColIdx = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsColIdx))
                businessEntitiesGradeToObject.Flags = reader.GetInt32(FlagsColIdx);

            // CreatedOn and LastUpdatedOn are read as DateTime, and the two audit user columns as
            // strings.
            int CreatedOnColIdx = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnColIdx))
                businessEntitiesGradeToObject.CreatedOn = reader.GetDateTime(CreatedOnColIdx);

            int CreatedByColIdx = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByColIdx))
                businessEntitiesGradeToObject.CreatedBy = reader.GetString(CreatedByColIdx);

            int LastUpdatedOnColIdx = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnColIdx))
                businessEntitiesGradeToObject.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnColIdx);

            int LastUpdatedByColIdx = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByColIdx))
                businessEntitiesGradeToObject.LastUpdatedBy = reader.GetString(LastUpdatedByColIdx);
            return businessEntitiesGradeToObject;
        }
    }
}
