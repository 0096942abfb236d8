/*
 * Builds one SpecElementRuleComment from the reader's current row by copying fourteen named
 * columns into the properties of the same name. The caller must already have positioned the reader
 * on a row with Read(), and the result set must contain every one of these columns. A column whose
 * value is DBNull is skipped, so its property keeps whatever default the entity gives it.
 */
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    ///  This class contains the Business Entity construction objects i.e. how to re-create a Business Entity from a DataReader 
    /// </summary>  
    internal sealed class GetSpecElementRuleCommentBySpecElementRuleCommentIDFactory : IDomainObjectFactory<BusinessEntities.SpecElementRuleComment>
    {
        /// <summary>
        /// Consists entirely of objects required to re-construct one Business Entity object from the current record in a supplied DataReader
        /// </summary>
        /// <param name="reader">A DataReader Object</param>
        /// <returns>A SpecElementRuleComment Business Entity Object</returns>
        public BusinessEntities.SpecElementRuleComment Construct(IDataReader reader)
        {
            // A new entity is created on each call, so every row read yields a separate object
            // owned by the caller.
            BusinessEntities.SpecElementRuleComment specElementRuleComment = new BusinessEntities.SpecElementRuleComment();
            {
                // Columns are found by name, so their order in the result set does not matter, but
                // a missing or misspelt column name makes GetOrdinal throw.
                int iSpecElementRuleCommentID = reader.GetOrdinal("SpecElementRuleCommentID");
                // The typed getters throw on a DBNull value instead of returning null, so every
                // column is checked before it is read.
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
                // DisplayOrder is read with GetInt16, so the column must come back as a 16-bit
                // integer; a wider integer column would not match this getter.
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
                // Flags is copied as a plain 32-bit integer.
                int iFlags = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(iFlags))
                    specElementRuleComment.Flags = reader.GetInt32(iFlags);
                int iCreatedBy = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(iCreatedBy))
                    specElementRuleComment.CreatedBy = reader.GetString(iCreatedBy);
                // The CreatedOn and LastUpdatedOn columns must be date/time values for GetDateTime
                // to read them.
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
            // Any property whose column was DBNull is returned unset.
            return specElementRuleComment;
        } // End of Construct method

    } // End of Factory Class

} // End of namespace
