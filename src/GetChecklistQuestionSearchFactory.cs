/*
 * Maps one row of a paged checklist question search result into a ChecklistQuestion. Besides the
 * nine columns read by the other ChecklistQuestion readers, it also reads RCount, so every row of
 * the result must include that column or GetOrdinal throws. Each column is handled on its own:
 * looked up by name, skipped when null, otherwise read with the getter for its type.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Encapsulates the creation of a <see cref="ChecklistQuestion"/> over a record in a
    /// <see cref="DataAccess.ChecklistQuestionRepository"/>.
    /// </summary>
    internal class GetChecklistQuestionSearchFactory : 
		IDomainObjectFactory<ChecklistQuestion>
    {
        #region IDomainObjectFactory<ChecklistQuestion> Members
 
        /// <summary>
        /// Uses the incoming <see cref="IDataReader"/> to create an instance of a 
        /// <see cref="ChecklistQuestion'/>.
        /// </summary>
        /// <param name="reader">A configured data reader.</param>
        /// <returns>A <see cref="ChecklistQuestion'/> object.</returns>
        public ChecklistQuestion Construct(IDataReader reader)
        {
            ChecklistQuestion checklistQuestion = new ChecklistQuestion();
 
            // RCount is stored on each returned question rather than once for the whole result, so
            // each row must carry it. A null here leaves the property at its constructor value.
            int rCountOrdinal = reader.GetOrdinal("RCount");

            if (reader.IsDBNull(rCountOrdinal) == false)
            {
                // Read as a 32-bit integer; a bigint column would make GetInt32 throw.
                checklistQuestion.RCount = reader.GetInt32(rCountOrdinal);
            }
 
            int checklistQuestionIDOrdinal = reader.GetOrdinal("ChecklistQuestionID");

            if (reader.IsDBNull(checklistQuestionIDOrdinal) == false)
            {
                checklistQuestion.ChecklistQuestionID = reader.GetInt32(checklistQuestionIDOrdinal);
            }
 
            int questionOrdinal = reader.GetOrdinal("Question");

            if (reader.IsDBNull(questionOrdinal) == false)
            {
                checklistQuestion.Question = reader.GetString(questionOrdinal);
            }
 
            int activeOrdinal = reader.GetOrdinal("Active");

            if (reader.IsDBNull(activeOrdinal) == false)
            {
                checklistQuestion.Active = reader.GetBoolean(activeOrdinal);
            }
 
            int flagsOrdinal = reader.GetOrdinal("Flags");

            if (reader.IsDBNull(flagsOrdinal) == false)
            {
                checklistQuestion.Flags = reader.GetInt32(flagsOrdinal);
            }
 
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

            if (reader.IsDBNull(createdOnOrdinal) == false)
            {
                // Both timestamps are copied as stored; no conversion or default is applied here
                // when they are null.
                checklistQuestion.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
 
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");

            if (reader.IsDBNull(createdByOrdinal) == false)
            {
                checklistQuestion.CreatedBy = reader.GetString(createdByOrdinal);
            }
 
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

            if (reader.IsDBNull(lastUpdatedByOrdinal) == false)
            {
                checklistQuestion.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
 
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

            if (reader.IsDBNull(lastUpdatedOnOrdinal) == false)
            {
                checklistQuestion.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
 
            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");

            if (reader.IsDBNull(divisionIDOrdinal) == false)
            {
                // DivisionID is read with GetInt16, which matches the Int16 divisionID parameter
                // the search command sends, so both sides use the same width.
                checklistQuestion.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }
 
            return (checklistQuestion);
        }
 
        #endregion
    }
}
