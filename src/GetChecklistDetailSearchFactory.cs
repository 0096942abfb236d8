/*
 * Turns one row of the ChecklistDetail search results into a ChecklistDetail. It reads the RCount
 * column first and then the eleven entity columns by name. RCount is copied onto each entity
 * alongside the row's data. Columns holding DBNull are skipped and leave the entity's defaults.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Stateless, so one instance can build every row of the search results.
    /// </summary>
    internal class GetChecklistDetailSearchFactory: IDomainObjectFactory<ChecklistDetail>
    {
        public BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail Construct(IDataReader reader)
        {
            ChecklistDetail checklistDetail = new ChecklistDetail();

            // This column is the only difference from the plain row factories, and GetOrdinal
            // throws if the result set lacks it.
            int iRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(iRCount))
                checklistDetail.RCount = reader.GetInt32(iRCount);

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

            // Active and Flags are copied only when not DBNull, exactly as in the other row
            // factories.
            int iActive = reader.GetOrdinal("Active");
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
