/*
 * Builds an SQCActionRuleItem from one row of the search result. It reads the same twelve columns
 * as the other row factories plus an extra RCount column, which is read first. Because
 * GetOrdinal("RCount") throws when that column is absent, this factory cannot read rows from the
 * GetAll or by-ID queries. The other factories can still read search rows, since they ignore the
 * extra column. Each NULL column is skipped and leaves the property at its default.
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
	internal class GetSQCActionRuleItemSearchFactory : IDomainObjectFactory<SQCActionRuleItem>
	{
		/// <summary>
        /// Constructs an SQCActionRuleItem from an IDataReader.
        /// </summary>
        /// <param name="reader">The IDataReader to use to construct the SQCActionRuleItem.</param>
        /// <returns>The constructed SQCActionRuleItem.</returns>
		public SQCActionRuleItem Construct(IDataReader reader)
		{
			// One new entity per row. With a paged search, each row of the page is turned into its
			// own object.
			SQCActionRuleItem sQCActionRuleItem = new SQCActionRuleItem();

			// RCount is copied onto every entity exactly as the row supplies it. Nothing here
			// combines it across rows.
			int rCountOrdinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCountOrdinal))
			{
				// Set only when the row holds a non-NULL value, so on a NULL the property keeps
				// its starting value.
				sQCActionRuleItem.RCount = reader.GetInt32(rCountOrdinal);
			}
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

			// The object is returned whether or not any column held data.
			return sQCActionRuleItem;
		}
	}
}
