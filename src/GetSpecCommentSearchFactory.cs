/*
 * Turns a row of the spec comment search results into a SpecComment, reading the same eight
 * columns as the other SpecComment factories plus an RCount column stored on the entity. Each
 * column is located by name, and its typed getter runs only when IsDBNull is false, so NULLs leave
 * the matching properties at their defaults. One call builds one entity from one row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetSpecCommentSearchFactory
    /// </summary>
	internal class GetSpecCommentSearchFactory : IDomainObjectFactory<SpecComment>
	{
        /// <summary>
        /// GetSpecCommentSearchFactory
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
		public SpecComment Construct(IDataReader reader)
		{
			var result = new SpecComment();

            // RCount is read only by this factory, so the search procedure's result set must
            // include a column of exactly this name; without it GetOrdinal throws before any other
            // property is set.
            var rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
            {
                result.RCount = reader.GetInt32(rCountOrdinal);
            }
			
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
