using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///  These methods are generic; i.e. can be re-used on many projects without change. They provide the option of applying certain
    ///  coding and naming conventions without having to shoe-horn those standards into existing artefacts on a project.
    ///  This class contains the Business Entity construction objects i.e. how to re-create a Business Entity from a DataReader 
    /// </summary> 
    internal class GetSpecElementRuleCommentSearchFactory : IDomainObjectFactory<BusinessEntities.SpecElementRuleComment>
    {
        /// <summary>
        /// Consists entirely of objects required to re-construct one Business Entity object from the current record in a supplied DataReader
        /// </summary>
        /// <param name="reader">A DataReader Object</param>
        /// <returns>A SpecElementRuleComment Business Entity Object</returns>
        public BusinessEntities.SpecElementRuleComment Construct(IDataReader reader)
        {
            // The search result carries an extra RCount column ahead of the entity columns; the
            // procedure must return it on every row or GetOrdinal throws.
            BusinessEntities.SpecElementRuleComment specElementRuleComment = new BusinessEntities.SpecElementRuleComment();
            {
                // RCount is copied onto each entity so the caller can read the overall count for
                // paging from any returned row; for example, 45 matches with a page size of 20
                // gives 3 pages.
                int iRCount = reader.GetOrdinal("RCount");
                if (!reader.IsDBNull(iRCount))
                    specElementRuleComment.RCount = reader.GetInt32(iRCount);
                int iSpecElementRuleCommentID = reader.GetOrdinal("SpecElementRuleCommentID");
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
                // GetInt16 requires a smallint-compatible column, in line with the Int16
                // displayOrder filter sent by the search selection factory.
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
                int iFlags = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(iFlags))
                    specElementRuleComment.Flags = reader.GetInt32(iFlags);
                int iCreatedBy = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(iCreatedBy))
                    specElementRuleComment.CreatedBy = reader.GetString(iCreatedBy);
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
            // Each row becomes an independent entity, so RCount is repeated on every item in the
            // page.
            return specElementRuleComment;
        } // End of Construct method

    } //End of Factory Class

} // End of namespace
