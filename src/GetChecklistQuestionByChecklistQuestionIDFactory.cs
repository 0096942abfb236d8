/*
 * Builds a ChecklistQuestion from the current row of a data reader, for a lookup whose command
 * takes a ChecklistQuestionID as its only parameter. It reads the same nine columns, by the same
 * names and getters, as the get-all reader, so the two stay in step only if a change to the row
 * shape is made in both. Every column goes through the same three steps: find its ordinal by name,
 * skip it when it holds a database null, otherwise read it with the getter for its type.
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
    internal sealed class GetChecklistQuestionByChecklistQuestionIDFactory : IDomainObjectFactory<ChecklistQuestion>
    {
        #region IDomainObjectFactory Members

        /// <summary>
        /// Uses the incoming <see cref="IDataReader"/> to create an instance of a 
        /// <see cref="ChecklistQuestion'/>.
        /// </summary>
        /// <param name="reader">A configured data reader.</param>
        /// <returns>A <see cref="ChecklistQuestion'/> object.</returns>
        public ChecklistQuestion Construct(IDataReader reader)
        {
            // A fresh object is made on each call, so no state carries over from an earlier row or
            // call. Properties whose columns are null keep the constructor's values.
            ChecklistQuestion checklistQuestion = new ChecklistQuestion();
            
            int checklistQuestionIDOrdinal = reader.GetOrdinal("ChecklistQuestionID");
            
            if (reader.IsDBNull(checklistQuestionIDOrdinal) == false)
            {
                // ChecklistQuestionID is read as a 32-bit integer, the same DbType.Int32 width the
                // selection command uses for its ID parameter.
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
                // GetBoolean expects a bit column; a column of another type makes it throw rather
                // than convert.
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
                // CreatedOn and LastUpdatedOn are taken exactly as stored, with no conversion
                // here.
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
                checklistQuestion.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }
            
            return (checklistQuestion);
            
        }

        #endregion            
    }
}
