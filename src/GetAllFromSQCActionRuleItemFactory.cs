/*
 * Turns the current row of a result set into a new SQCActionRuleItem by copying twelve named
 * columns into the same-named properties. Each column is looked up by name, so the order of the
 * columns does not matter. All twelve names must be present, or GetOrdinal throws. A NULL column
 * is skipped, and that property keeps the value a freshly constructed SQCActionRuleItem starts
 * with.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// An implementation of IDomainObjectFactory for SQCActionRuleItem business entities.
	/// </summary>
	internal class GetAllFromSQCActionRuleItemFactory : IDomainObjectFactory<SQCActionRuleItem>
	{
		/// <summary>
        /// Constructs an SQCActionRuleItem from an IDataReader.
        /// </summary>
        /// <param name="reader">The IDataReader to use to construct the SQCActionRuleItem.</param>
        /// <returns>The constructed SQCActionRuleItem.</returns>
		public SQCActionRuleItem Construct(IDataReader reader)
		{
			// Each call builds a separate object, so every row gives its own entity. Construct
			// never calls Read, so the reader must already be positioned on a row.
			SQCActionRuleItem sQCActionRuleItem = new SQCActionRuleItem();

			// The IsDBNull test has to come before each typed getter, because an int, DateTime or
			// bool result cannot represent a database NULL.
			int sQCActionRuleItemIDOrdinal = reader.GetOrdinal("SQCActionRuleItemID");
			if (!reader.IsDBNull(sQCActionRuleItemIDOrdinal))
			{
				sQCActionRuleItem.SQCActionRuleItemID = reader.GetInt32(sQCActionRuleItemIDOrdinal);
			}
			int sQCActionRuleIDOrdinal = reader.GetOrdinal("SQCActionRuleID");
			if (!reader.IsDBNull(sQCActionRuleIDOrdinal))
			{
				sQCActionRuleItem.SQCActionRuleID = reader.GetInt32(sQCActionRuleIDOrdinal);
			}
			int dataPointTypeIDOrdinal = reader.GetOrdinal("DataPointTypeID");
			if (!reader.IsDBNull(dataPointTypeIDOrdinal))
			{
				sQCActionRuleItem.DataPointTypeID = reader.GetInt32(dataPointTypeIDOrdinal);
			}
			int sQCActionIDOrdinal = reader.GetOrdinal("SQCActionID");
			if (!reader.IsDBNull(sQCActionIDOrdinal))
			{
				sQCActionRuleItem.SQCActionID = reader.GetInt32(sQCActionIDOrdinal);
			}
			int expressionOrdinal = reader.GetOrdinal("Expression");
			if (!reader.IsDBNull(expressionOrdinal))
			{
				sQCActionRuleItem.Expression = reader.GetString(expressionOrdinal);
			}
			int sequenceOrdinal = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(sequenceOrdinal))
			{
				sQCActionRuleItem.Sequence = reader.GetInt32(sequenceOrdinal);
			}
			int activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
			{
				// GetBoolean asks the reader for a boolean value, so Active is read as a
				// true/false column and not as a numeric flag.
				sQCActionRuleItem.Active = reader.GetBoolean(activeOrdinal);
			}
			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				sQCActionRuleItem.Flags = reader.GetInt32(flagsOrdinal);
			}
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				sQCActionRuleItem.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				sQCActionRuleItem.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				sQCActionRuleItem.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				sQCActionRuleItem.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			// Any columns in the row beyond these twelve are ignored. An unset property therefore
			// means either a NULL column or a default that was never overwritten.
			return sQCActionRuleItem;
		}
	}
}
