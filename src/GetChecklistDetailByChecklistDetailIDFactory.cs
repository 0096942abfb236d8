/*
 * Turns a row returned by the lookup-by-key procedure into a ChecklistDetail entity. It reads the
 * same eleven columns by name as the general row factory. Each column is found with GetOrdinal and
 * skipped when DBNull. Otherwise it is read with the getter for its type, so null columns keep the
 * entity's defaults and a missing column throws.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and stateless, so one instance can build any number of rows.
    /// </summary>
    internal sealed class GetChecklistDetailByChecklistDetailIDFactory: IDomainObjectFactory<ChecklistDetail>
    {
        public ChecklistDetail Construct(IDataReader reader)
        {
            ChecklistDetail checklistDetail = new ChecklistDetail();
            // ChecklistDetailID and QuestionID are read with GetInt32, which throws if the column
            // holds a different type such as a 64-bit integer.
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

            // Dates are read with GetDateTime into nullable properties, so a DBNull column leaves
            // the property null rather than holding some default date.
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
