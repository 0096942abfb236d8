/*
 * Turns one row of a ChecklistDetail result set into a ChecklistDetail entity, finding each of the
 * eleven columns by name rather than by position. For each column it looks up the ordinal and
 * skips the value when it is DBNull. Otherwise it reads the value with the getter for its type, so
 * null columns leave the entity's default in place.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless, so one instance can build every row of a reader.
    /// </summary>
    internal class GetAllFromChecklistDetailFactory: IDomainObjectFactory<ChecklistDetail>
    {
        public BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail Construct(IDataReader reader)
        {
            // A new entity is created per call, so rows never share an object.
            ChecklistDetail checklistDetail = new ChecklistDetail();
            // GetOrdinal throws if the result set has no column of that name, so every column must
            // be returned even when all its values are null.
            int iChecklistDetailID = reader.GetOrdinal("ChecklistDetailID");
            if (!reader.IsDBNull(iChecklistDetailID))
                checklistDetail.ChecklistDetailID = reader.GetInt32(iChecklistDetailID);

            int iBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(iBelongsTo))
                checklistDetail.BelongsTo = reader.GetString(iBelongsTo);

            int iRecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(iRecordID))
                checklistDetail.RecordID = reader.GetString(iRecordID);

            int iQuestionID = reader.GetOrdinal("QuestionID");
            if (!reader.IsDBNull(iQuestionID))
                checklistDetail.QuestionID = reader.GetInt32(iQuestionID);

            int iAnswer = reader.GetOrdinal("Answer");
            if (!reader.IsDBNull(iAnswer))
                checklistDetail.Answer = reader.GetString(iAnswer);

            int iActive = reader.GetOrdinal("Active");
            // GetBoolean expects a bit column, and a DBNull Active leaves the entity's default.
            if (!reader.IsDBNull(iActive))
                checklistDetail.Active = reader.GetBoolean(iActive);

            int iFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlags))
                checklistDetail.Flags = reader.GetInt32(iFlags);

            int iCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOn))
                checklistDetail.CreatedOn = reader.GetDateTime(iCreatedOn);

            int iCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedBy))
                checklistDetail.CreatedBy = reader.GetString(iCreatedBy);

            int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOn))
                checklistDetail.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);

            int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedBy))
                checklistDetail.LastUpdatedBy = reader.GetString(iLastUpdatedBy);

            return checklistDetail;            
        }
    }
}
