/*
 * Builds one SpecElementRule from the current row of a data reader, which the caller owns and must
 * already have advanced to a row. Each of the twelve columns is looked up by name. A column
 * holding a database NULL is skipped. Any other value is read with a typed getter into the
 * matching property, so a NULL leaves that property as the newly constructed object set it.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{    
    internal class GetAllFromSpecElementRuleFactory: IDomainObjectFactory<SpecElementRule>
    {

        /// <summary>
        /// Constructs a domain object SpecElementRule from a data base 
        /// </summary>
        /// 
        /// <param name="reader">A data base content reader</param>
        /// <returns>A domain object SpecElementRule</returns>	
        public SpecElementRule Construct(IDataReader reader)
        {

            SpecElementRule specElementRule = new SpecElementRule();

            // GetOrdinal looks a column up by name, so the order of columns in the result set does
            // not matter. A missing column throws IndexOutOfRangeException instead of being
            // skipped.
            int specElementRuleIDCol = reader.GetOrdinal("SpecElementRuleID");
            if (!reader.IsDBNull(specElementRuleIDCol))
            {
                specElementRule.SpecElementRuleID = reader.GetInt32(specElementRuleIDCol);
            }

            int specGroupRuleIDCol = reader.GetOrdinal("SpecGroupRuleID");
            if (!reader.IsDBNull(specGroupRuleIDCol))
            {
                specElementRule.SpecGroupRuleID = reader.GetInt32(specGroupRuleIDCol);
            }

            int specIDCol = reader.GetOrdinal("SpecID");
            if (!reader.IsDBNull(specIDCol))
            {
                specElementRule.SpecID = reader.GetInt32(specIDCol);
            }

            int specElementIDCol = reader.GetOrdinal("SpecElementID");
            if (!reader.IsDBNull(specElementIDCol))
            {
                specElementRule.SpecElementID = reader.GetInt32(specElementIDCol);
            }

            // DisplayOrder is read with GetInt16, so the source column must be a 16-bit integer; a
            // wider column makes the typed getter throw rather than convert.
            int displayOrderCol = reader.GetOrdinal("DisplayOrder");
            if (!reader.IsDBNull(displayOrderCol))
            {
                specElementRule.DisplayOrder = reader.GetInt16(displayOrderCol);
            }

            // UpdateCondition and UpdateComment are read with GetBoolean, which requires bit-typed
            // columns.
            int updateConditionCol = reader.GetOrdinal("UpdateCondition");
            if (!reader.IsDBNull(updateConditionCol))
            {
                specElementRule.UpdateCondition = reader.GetBoolean(updateConditionCol);
            }

            int updateCommentCol = reader.GetOrdinal("UpdateComment");
            if (!reader.IsDBNull(updateCommentCol))
            {
                specElementRule.UpdateComment = reader.GetBoolean(updateCommentCol);
            }

            // Flags is read as a 32-bit integer, the same width the expression factories use for
            // their own Flags column.
            int flagsCol = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsCol))
            {
                specElementRule.Flags = reader.GetInt32(flagsCol);
            }

            int createdByCol = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByCol))
            {
                specElementRule.CreatedBy = reader.GetString(createdByCol);
            }

            int createdOnCol = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnCol))
            {
                specElementRule.CreatedOn = reader.GetDateTime(createdOnCol);
            }

            int lastUpdatedByCol = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByCol))
            {
                specElementRule.LastUpdatedBy = reader.GetString(lastUpdatedByCol);
            }

            int lastUpdatedOnCol = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnCol))
            {
                specElementRule.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnCol);
            }

            // Returned even when every column was NULL, so each row yields an object rather than
            // null.
            return  specElementRule;
            
        }
        
    }
}
