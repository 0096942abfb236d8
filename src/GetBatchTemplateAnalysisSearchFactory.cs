/*
 * Turns the current row of a data reader into a BatchTemplateAnalysis, column by column. The
 * caller positions the reader, and Construct reads only the row it is on and returns a new object
 * each time, so nothing carries over between rows. Each column is looked up by name, and a NULL
 * value leaves the matching property at whatever the new object starts with.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory class to create the required objects to return to the consumer.
	/// </summary>
	internal class GetBatchTemplateAnalysisSearchFactory : IDomainObjectFactory<BatchTemplateAnalysis>
	{
		public BatchTemplateAnalysis Construct(IDataReader reader)
		{
			BatchTemplateAnalysis businessEntity = new BatchTemplateAnalysis();
			// GetOrdinal throws IndexOutOfRangeException when the result set lacks the named
			// column, so every column listed here must be returned by the query, even when its
			// value is NULL.
			int ordinalRCount = reader.GetOrdinal("RCount");
			// IsDBNull is tested first because the typed getters such as GetInt32 cannot represent
			// NULL.
			if (!reader.IsDBNull(ordinalRCount))
			{
				businessEntity.RCount = reader.GetInt32(ordinalRCount);
			}
			int ordinalBatchTemplateAnalysisID = reader.GetOrdinal("BatchTemplateAnalysisID");
			if (!reader.IsDBNull(ordinalBatchTemplateAnalysisID))
			{
				// BatchTemplateAnalysisID, BatchID and ParentID are read as 64-bit integers, while
				// SchemeID, StandardID, Position and the cycle counts use 32-bit getters.
				businessEntity.BatchTemplateAnalysisID = reader.GetInt64(ordinalBatchTemplateAnalysisID);
			}
			int ordinalBatchID = reader.GetOrdinal("BatchID");
			if (!reader.IsDBNull(ordinalBatchID))
			{
				businessEntity.BatchID = reader.GetInt64(ordinalBatchID);
			}
			int ordinalSchemeID = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(ordinalSchemeID))
			{
				businessEntity.SchemeID = reader.GetInt32(ordinalSchemeID);
			}
			int ordinalStandardID = reader.GetOrdinal("StandardID");
			if (!reader.IsDBNull(ordinalStandardID))
			{
				businessEntity.StandardID = reader.GetInt32(ordinalStandardID);
			}
			int ordinalPosition = reader.GetOrdinal("Position");
			if (!reader.IsDBNull(ordinalPosition))
			{
				businessEntity.Position = reader.GetInt32(ordinalPosition);
			}
			int ordinalStandardAtBeginning = reader.GetOrdinal("StandardAtBeginning");
			if (!reader.IsDBNull(ordinalStandardAtBeginning))
			{
				businessEntity.StandardAtBeginning = reader.GetBoolean(ordinalStandardAtBeginning);
			}
			int ordinalStandardAtEnd = reader.GetOrdinal("StandardAtEnd");
			if (!reader.IsDBNull(ordinalStandardAtEnd))
			{
				businessEntity.StandardAtEnd = reader.GetBoolean(ordinalStandardAtEnd);
			}
			int ordinalFlag = reader.GetOrdinal("Flag");
			if (!reader.IsDBNull(ordinalFlag))
			{
				businessEntity.Flag = reader.GetInt32(ordinalFlag);
			}
			int ordinalLastModifiedBy = reader.GetOrdinal("LastModifiedBy");
			if (!reader.IsDBNull(ordinalLastModifiedBy))
			{
				businessEntity.LastModifiedBy = reader.GetString(ordinalLastModifiedBy);
			}
			int ordinalLastModifiedOn = reader.GetOrdinal("LastModifiedOn");
			if (!reader.IsDBNull(ordinalLastModifiedOn))
			{
				// The explicit DateTime? cast only wraps the value; the property receives it
				// unchanged.
				businessEntity.LastModifiedOn = (DateTime?)reader.GetDateTime(ordinalLastModifiedOn);
			}
			int ordinalActive = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(ordinalActive))
			{
				businessEntity.Active = reader.GetBoolean(ordinalActive);
			}
			int ordinalCycleSize = reader.GetOrdinal("CycleSize");
			if (!reader.IsDBNull(ordinalCycleSize))
			{
				businessEntity.CycleSize = reader.GetInt32(ordinalCycleSize);
			}
			int ordinalStandardsPerCycle = reader.GetOrdinal("StandardsPerCycle");
			if (!reader.IsDBNull(ordinalStandardsPerCycle))
			{
				businessEntity.StandardsPerCycle = reader.GetInt32(ordinalStandardsPerCycle);
			}
			int ordinalName = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(ordinalName))
			{
				businessEntity.Name = reader.GetString(ordinalName);
			}
			int ordinalBelongsTo = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(ordinalBelongsTo))
			{
				businessEntity.BelongsTo = reader.GetString(ordinalBelongsTo);
			}
			int ordinalRecordID = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(ordinalRecordID))
			{
				// RecordID is read as a string, unlike the numeric IDs above.
				businessEntity.RecordID = reader.GetString(ordinalRecordID);
			}
			int ordinalParentID = reader.GetOrdinal("ParentID");
			if (!reader.IsDBNull(ordinalParentID))
			{
				businessEntity.ParentID = reader.GetInt64(ordinalParentID);
			}
			int ordinalPostionType = reader.GetOrdinal("PostionType");
			if (!reader.IsDBNull(ordinalPostionType))
			{
				businessEntity.PostionType = reader.GetString(ordinalPostionType);
			}
			int ordinalSequence = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(ordinalSequence))
			{
				// Sequence, StartIndex and EndIndex are read with GetInt16, so these columns must
				// come back as 16-bit integers; a reader such as SqlDataReader throws
				// InvalidCastException for another stored type.
				businessEntity.Sequence = reader.GetInt16(ordinalSequence);
			}
			int ordinalStartIndex = reader.GetOrdinal("StartIndex");
			if (!reader.IsDBNull(ordinalStartIndex))
			{
				businessEntity.StartIndex = reader.GetInt16(ordinalStartIndex);
			}
			int ordinalEndIndex = reader.GetOrdinal("EndIndex");
			if (!reader.IsDBNull(ordinalEndIndex))
			{
				businessEntity.EndIndex = reader.GetInt16(ordinalEndIndex);
			}
			return businessEntity;
		}
		public GetBatchTemplateAnalysisSearchFactory()
		{
		}
	}
}
