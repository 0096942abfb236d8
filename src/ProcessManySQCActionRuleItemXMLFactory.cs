/*
 * Reads the rows returned by the bulk XML processing procedure into SQCActionRuleItem objects. It
 * reads the twelve standard columns like the other row factories, plus an ActionRequired string
 * column, so the result set must carry thirteen named columns. Each column is located by name and
 * copied only when it is not NULL. Any missing column makes GetOrdinal throw before an object is
 * returned.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// With no access modifier the class is internal, the same visibility as the other factories.
    /// </summary>
    class ProcessManySQCActionRuleItemXMLFactory : IDomainObjectFactory<SQCActionRuleItem>
    {
        /// <summary>
        /// Constructs an SQCActionRuleItem from an IDataReader.
        /// </summary>
        /// <param name="reader">The IDataReader to use to construct the SQCActionRuleItem.</param>
        /// <returns>The constructed SQCActionRuleItem.</returns>
        #region IDomainObjectFactory<SQCActionRuleItem> Members

        public SQCActionRuleItem Construct(IDataReader reader)
        {

            // The local variable shares its name with the type. Inside this method, references to
            // SQCActionRuleItem followed by a member access go to this instance.
            SQCActionRuleItem SQCActionRuleItem = new SQCActionRuleItem();

            // Ordinal lookup is by name, so column order in the result does not matter.
            int SQCActionRuleItemIDOrdinal = reader.GetOrdinal("SQCActionRuleItemID");
            if (!reader.IsDBNull(SQCActionRuleItemIDOrdinal))
            {
                SQCActionRuleItem.SQCActionRuleItemID = reader.GetInt32(SQCActionRuleItemIDOrdinal);
            }
            int SQCActionRuleIDOrdinal = reader.GetOrdinal("SQCActionRuleID");
            if (!reader.IsDBNull(SQCActionRuleIDOrdinal))
            {
                SQCActionRuleItem.SQCActionRuleID = reader.GetInt32(SQCActionRuleIDOrdinal);
            }
            int DataPointTypeIDOrdinal = reader.GetOrdinal("DataPointTypeID");
            if (!reader.IsDBNull(DataPointTypeIDOrdinal))
            {
                SQCActionRuleItem.DataPointTypeID = reader.GetInt32(DataPointTypeIDOrdinal);
            }
            int SQCActionIDOrdinal = reader.GetOrdinal("SQCActionID");
            if (!reader.IsDBNull(SQCActionIDOrdinal))
            {
                SQCActionRuleItem.SQCActionID = reader.GetInt32(SQCActionIDOrdinal);
            }
            int ExpressionOrdinal = reader.GetOrdinal("Expression");
            if (!reader.IsDBNull(ExpressionOrdinal))
            {
                SQCActionRuleItem.Expression = reader.GetString(ExpressionOrdinal);
            }
            int SequenceOrdinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(SequenceOrdinal))
            {
                SQCActionRuleItem.Sequence = reader.GetInt32(SequenceOrdinal);
            }
            int ActiveOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ActiveOrdinal))
            {
                SQCActionRuleItem.Active = reader.GetBoolean(ActiveOrdinal);
            }
            int FlagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsOrdinal))
            {
                SQCActionRuleItem.Flags = reader.GetInt32(FlagsOrdinal);
            }
            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnOrdinal))
            {
                SQCActionRuleItem.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
            }
            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByOrdinal))
            {
                SQCActionRuleItem.CreatedBy = reader.GetString(CreatedByOrdinal);
            }
            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnOrdinal))
            {
                SQCActionRuleItem.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
            }
            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByOrdinal))
            {
                SQCActionRuleItem.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
            }
            // ActionRequired here holds the column's ordinal, not its value. The value is read
            // below with GetString.
            int ActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(ActionRequired))
            {
                // Read as a string, so the procedure must return text in this column. A number or
                // a bit value would not be read here.
                SQCActionRuleItem.ActionRequired = reader.GetString(ActionRequired);
            }

            // The same shape is returned for every row, whatever the XML asked the procedure to
            // do.
            return SQCActionRuleItem;
        }

        #endregion
    }
}
