using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///  These methods are generic; i.e. can be re-used on many projects without change. They provide the option of applying certain
    ///  coding and naming conventions without having to shoe-horn those standards into existing artefacts on a project.
    ///  This class contains the Business Entity construction objects i.e. how to re-create a Business Entity from a DataReader 
    /// </summary> 
    internal class GetManySpecElementRuleCommentByIDsFactory : IDomainObjectFactory<BusinessEntities.SpecElementRuleComment>
    {
        /// <summary>
        /// Consists entirely of objects required to re-construct one Business Entity object from the current record in a supplied DataReader
        /// </summary>
        /// <param name="reader">A DataReader Object</param>
        /// <returns>A SpecElementRuleComment Business Entity Object</returns>
        public BusinessEntities.SpecElementRuleComment Construct(IDataReader reader)
        {
            // Every mapped column must be present in the result set, because GetOrdinal throws
            // IndexOutOfRangeException for a missing name even when the value would be null.
            BusinessEntities.SpecElementRuleComment specElementRuleComment = new BusinessEntities.SpecElementRuleComment();
            {
                int iSpecElementRuleCommentID = reader.GetOrdinal("SpecElementRuleCommentID");
                // A database NULL leaves the property at its default, so an absent value and a
                // default value cannot be told apart here.
                if (!reader.IsDBNull(iSpecElementRuleCommentID))
                    specElementRuleComment.SpecElementRuleCommentID = reader.GetInt32(iSpecElementRuleCommentID);
                int iSpecSubGroupRuleID = reader.GetOrdinal("SpecSubGroupRuleID");
                if (!reader.IsDBNull(iSpecSubGroupRuleID))
                    specElementRuleComment.SpecSubGroupRuleID = reader.GetInt32(iSpecSubGroupRuleID);
                int iSpecGroupRuleID = reader.GetOrdinal("SpecGroupRuleID");
                if (!reader.IsDBNull(iSpecGroupRuleID))
                    specElementRuleComment.SpecGroupRuleID = reader.GetInt32(iSpecGroupRuleID);
                int iSpecID = reader.GetOrdinal("SpecID");
                if (!reader.IsDBNull(iSpecID))
                    specElementRuleComment.SpecID = reader.GetInt32(iSpecID);
                int iSpecElementRuleID = reader.GetOrdinal("SpecElementRuleID");
                if (!reader.IsDBNull(iSpecElementRuleID))
                    specElementRuleComment.SpecElementRuleID = reader.GetInt32(iSpecElementRuleID);
                // GetInt16 is used because DisplayOrder is held as a short; a wider column type in
                // the procedure's result would make this read throw rather than convert.
                int iDisplayOrder = reader.GetOrdinal("DisplayOrder");
                if (!reader.IsDBNull(iDisplayOrder))
                    specElementRuleComment.DisplayOrder = reader.GetInt16(iDisplayOrder);
                int iCondition = reader.GetOrdinal("Condition");
                if (!reader.IsDBNull(iCondition))
                    specElementRuleComment.Condition = reader.GetString(iCondition);
                int iComment = reader.GetOrdinal("Comment");
                if (!reader.IsDBNull(iComment))
                    specElementRuleComment.Comment = reader.GetString(iComment);
                int iConditionColour = reader.GetOrdinal("ConditionColour");
                if (!reader.IsDBNull(iConditionColour))
                    specElementRuleComment.ConditionColour = reader.GetString(iConditionColour);
                // Flags is read as a 32-bit integer, matching the Int32 parameter the insert
                // factory sends.
                int iFlags = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(iFlags))
                    specElementRuleComment.Flags = reader.GetInt32(iFlags);
                int iCreatedBy = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(iCreatedBy))
                    specElementRuleComment.CreatedBy = reader.GetString(iCreatedBy);
                // Dates come back as the provider returns them, with no time zone conversion
                // applied here.
                int iCreatedOn = reader.GetOrdinal("CreatedOn");
                if (!reader.IsDBNull(iCreatedOn))
                    specElementRuleComment.CreatedOn = reader.GetDateTime(iCreatedOn);
                int iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(iLastUpdatedBy))
                    specElementRuleComment.LastUpdatedBy = reader.GetString(iLastUpdatedBy);
                int iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(iLastUpdatedOn))
                    specElementRuleComment.LastUpdatedOn = reader.GetDateTime(iLastUpdatedOn);
            }
            // One call builds one entity from the current row only; the caller advances the reader
            // between calls.
            return specElementRuleComment;
        } // End of Construct method

    } //End of Factory Class

} // End of namespace
