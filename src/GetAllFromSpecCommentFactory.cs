/*
 * Turns the row a data reader is positioned on into a new SpecComment, reading eight columns by
 * name: the ID, code, text and flags, plus who created and last updated the row and when. For each
 * column the ordinal is looked up first and checked with IsDBNull, and the typed getter runs only
 * for non-NULL values. A NULL column therefore leaves that property as a fresh SpecComment has it
 * rather than throwing.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetAllFromSpecCommentFactory
    /// </summary>
	internal class GetAllFromSpecCommentFactory : IDomainObjectFactory<SpecComment>
	{
        /// <summary>
        /// GetAllFromSpecCommentFactory
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
		public SpecComment Construct(IDataReader reader)
		{
			var result = new SpecComment();
			
			// Columns are found by name, so their order in the result set does not matter, but a
			// missing column name makes GetOrdinal throw.
			var specCommentIDOrdinal = reader.GetOrdinal("SpecCommentID");
			if (!reader.IsDBNull(specCommentIDOrdinal))
			{
				result.SpecCommentID = reader.GetInt32(specCommentIDOrdinal);
			}

			var specCommentCodeOrdinal = reader.GetOrdinal("SpecCommentCode");
			if (!reader.IsDBNull(specCommentCodeOrdinal))
			{
				result.SpecCommentCode = reader.GetString(specCommentCodeOrdinal);
			}

			var specCommentTextOrdinal = reader.GetOrdinal("SpecCommentText");
			if (!reader.IsDBNull(specCommentTextOrdinal))
			{
				result.SpecCommentText = reader.GetString(specCommentTextOrdinal);
			}

			var flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				result.Flags = reader.GetInt32(flagsOrdinal);
			}

			var createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				result.CreatedBy = reader.GetString(createdByOrdinal);
			}

			var createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				result.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}

			var lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				result.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			var lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				result.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}

			return result;
		}
	}
}
