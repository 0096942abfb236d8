/*
 * Turns each row of the GetContractDetailExtendedSearch result into an entity. The repository's
 * GetContractDetailExtendedSearch passes this factory to Find, along with the criteria packed in
 * GetContractDetailExtendedSearchIdentity. Apart from the table columns, every row carries RCount,
 * which is copied onto each entity it builds. Each column is checked with IsDBNull before its
 * typed getter runs.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for constructing <see cref="ContractDetailExtended"/> objects from the data stored in a <see cref="IDataReader"/>.
	/// </summary>
	internal class GetContractDetailExtendedSearchFactory : IDomainObjectFactory<ContractDetailExtended>
	{
		/// <summary>
		/// Constructs a <see cref="ContractDetailExtended"/> object.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <returns>Instance of <see cref="ContractDetailExtended"/>.</returns>
		public ContractDetailExtended Construct(IDataReader reader)
		{
			ContractDetailExtended contractDetailExtended = new ContractDetailExtended();
            // RCount is required in every row of the search result, even though the other reader
            // factories never look for it, because GetOrdinal throws when a column is missing.
            int ordRcount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordRcount))
                contractDetailExtended.RCount = reader.GetInt32(ordRcount);
            // The table columns follow the same pattern as the other reader factories; a NULL
            // leaves the property at its initial value.
            int ordContractDetailExtendedID = reader.GetOrdinal("ContractDetailExtendedID");
            if (!reader.IsDBNull(ordContractDetailExtendedID))
                contractDetailExtended.ContractDetailExtendedID = reader.GetInt32(ordContractDetailExtendedID);
            int ordContractID = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(ordContractID))
                contractDetailExtended.ContractID = reader.GetInt32(ordContractID);
            int ordBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordBelongsTo))
                contractDetailExtended.BelongsTo = reader.GetString(ordBelongsTo);
            int ordRecordID = reader.GetOrdinal("RecordID");
            if (!reader.IsDBNull(ordRecordID))
                contractDetailExtended.RecordID = reader.GetString(ordRecordID);
            int ordSequenceNo = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(ordSequenceNo))
                contractDetailExtended.SequenceNo = reader.GetInt16(ordSequenceNo);
            int ordActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordActive))
                contractDetailExtended.Active = reader.GetBoolean(ordActive);
            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
                contractDetailExtended.Flags = reader.GetInt32(ordFlags);
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
                contractDetailExtended.CreatedBy = reader.GetString(ordCreatedBy);
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
                contractDetailExtended.CreatedOn = reader.GetDateTime(ordCreatedOn);
            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
                contractDetailExtended.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
                contractDetailExtended.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			// Find collects one such entity per row, so every entity in the list holds its own
			// copy of RCount.
			return contractDetailExtended;
		}
	}
}
