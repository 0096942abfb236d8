/*
 * Turns the current row of a data reader into a BatchTemplateAnalysis for the repository's
 * GetAllFromBatchTemplateAnalysis, which passes it to Find alongside the selection factory for the
 * GetAllFromBatchTemplateAnalysis procedure. Each of the 21 columns is looked up by name, checked
 * for NULL, and copied into the matching property with a getter of fixed type. The column names
 * and types are the same ones the update factory writes.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Constructs a BatchTemplateAnalysis from an IDataReader.
    /// </summary>
    internal class GetAllFromBatchTemplateAnalysisFactory : IDomainObjectFactory<BatchTemplateAnalysis>
    {
        /// <summary>
        /// Constructs a <see cref="BatchTemplateAnalysis"/> from the IDataReader.
        /// </summary>
        /// <param name="reader">Data to use to construct the <see cref="BatchTemplateAnalysis"/>.</param>
        /// <returns>Instance of constructed <see cref="BatchTemplateAnalysis"/>.</returns>
        public BatchTemplateAnalysis Construct(IDataReader reader)
        {
            // A fresh entity is built on each call, so a NULL column leaves that property at
            // whatever the parameterless constructor sets.
            var batchTemplateAnalysis = new BatchTemplateAnalysis();

			// Ordinals are found by name, so the procedure's column order does not matter. A
			// column missing from the result set makes GetOrdinal throw rather than leave the
			// property empty.
			var batchTemplateAnalysisIDOrdinal = reader.GetOrdinal("BatchTemplateAnalysisID");
			// The NULL test must come first, because a typed getter called on a NULL column throws
			// instead of returning null.
			if (!reader.IsDBNull(batchTemplateAnalysisIDOrdinal))
				batchTemplateAnalysis.BatchTemplateAnalysisID = reader.GetInt64(batchTemplateAnalysisIDOrdinal);

			var batchIDOrdinal = reader.GetOrdinal("BatchID");
			if (!reader.IsDBNull(batchIDOrdinal))
				batchTemplateAnalysis.BatchID = reader.GetInt64(batchIDOrdinal);

			// Each getter must match the column's stored type; for example, an int column must be
			// read with GetInt32 and a bigint column with GetInt64, or the read fails with a cast
			// error.
			var schemeIDOrdinal = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(schemeIDOrdinal))
				batchTemplateAnalysis.SchemeID = reader.GetInt32(schemeIDOrdinal);

			var standardIDOrdinal = reader.GetOrdinal("StandardID");
			if (!reader.IsDBNull(standardIDOrdinal))
				batchTemplateAnalysis.StandardID = reader.GetInt32(standardIDOrdinal);

			var positionOrdinal = reader.GetOrdinal("Position");
			if (!reader.IsDBNull(positionOrdinal))
				batchTemplateAnalysis.Position = reader.GetInt32(positionOrdinal);

			var standardAtBeginningOrdinal = reader.GetOrdinal("StandardAtBeginning");
			if (!reader.IsDBNull(standardAtBeginningOrdinal))
				batchTemplateAnalysis.StandardAtBeginning = reader.GetBoolean(standardAtBeginningOrdinal);

			var standardAtEndOrdinal = reader.GetOrdinal("StandardAtEnd");
			if (!reader.IsDBNull(standardAtEndOrdinal))
				batchTemplateAnalysis.StandardAtEnd = reader.GetBoolean(standardAtEndOrdinal);

			var flagOrdinal = reader.GetOrdinal("Flag");
			if (!reader.IsDBNull(flagOrdinal))
				batchTemplateAnalysis.Flag = reader.GetInt32(flagOrdinal);

			// Text columns are copied as read, so an empty string stays empty and differs from
			// NULL, which leaves the property unset.
			var lastModifiedByOrdinal = reader.GetOrdinal("LastModifiedBy");
			if (!reader.IsDBNull(lastModifiedByOrdinal))
				batchTemplateAnalysis.LastModifiedBy = reader.GetString(lastModifiedByOrdinal);

			var lastModifiedOnOrdinal = reader.GetOrdinal("LastModifiedOn");
			if (!reader.IsDBNull(lastModifiedOnOrdinal))
				batchTemplateAnalysis.LastModifiedOn = reader.GetDateTime(lastModifiedOnOrdinal);

			var activeOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeOrdinal))
				batchTemplateAnalysis.Active = reader.GetBoolean(activeOrdinal);

			var cycleSizeOrdinal = reader.GetOrdinal("CycleSize");
			if (!reader.IsDBNull(cycleSizeOrdinal))
				batchTemplateAnalysis.CycleSize = reader.GetInt32(cycleSizeOrdinal);

			var standardsPerCycleOrdinal = reader.GetOrdinal("StandardsPerCycle");
			if (!reader.IsDBNull(standardsPerCycleOrdinal))
				batchTemplateAnalysis.StandardsPerCycle = reader.GetInt32(standardsPerCycleOrdinal);

			var nameOrdinal = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(nameOrdinal))
				batchTemplateAnalysis.Name = reader.GetString(nameOrdinal);

			var belongsToOrdinal = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(belongsToOrdinal))
				batchTemplateAnalysis.BelongsTo = reader.GetString(belongsToOrdinal);

			var recordIDOrdinal = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDOrdinal))
				batchTemplateAnalysis.RecordID = reader.GetString(recordIDOrdinal);

			var parentIDOrdinal = reader.GetOrdinal("ParentID");
			if (!reader.IsDBNull(parentIDOrdinal))
				batchTemplateAnalysis.ParentID = reader.GetInt64(parentIDOrdinal);

			var postionTypeOrdinal = reader.GetOrdinal("PostionType");
			if (!reader.IsDBNull(postionTypeOrdinal))
				batchTemplateAnalysis.PostionType = reader.GetString(postionTypeOrdinal);

			// Sequence, StartIndex and EndIndex are read as 16-bit values, so their columns must
			// hold a 16-bit integer type.
			var sequenceOrdinal = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(sequenceOrdinal))
				batchTemplateAnalysis.Sequence = reader.GetInt16(sequenceOrdinal);

			var startIndexOrdinal = reader.GetOrdinal("StartIndex");
			if (!reader.IsDBNull(startIndexOrdinal))
				batchTemplateAnalysis.StartIndex = reader.GetInt16(startIndexOrdinal);

			var endIndexOrdinal = reader.GetOrdinal("EndIndex");
			if (!reader.IsDBNull(endIndexOrdinal))
				batchTemplateAnalysis.EndIndex = reader.GetInt16(endIndexOrdinal);


            // Only the current row is read; moving the reader on and closing it are left to the
            // caller.
            return batchTemplateAnalysis;
        }
    }
}
