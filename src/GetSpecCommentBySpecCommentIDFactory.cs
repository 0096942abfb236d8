/*
 * Turns the current data reader row into a SpecComment for the single-ID lookup, reading the same
 * eight named columns as the list factory and, like it, calling each typed getter only after
 * IsDBNull shows the value is present.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetSpecCommentBySpecCommentIDFactory
    /// </summary>
	internal sealed class GetSpecCommentBySpecCommentIDFactory : IDomainObjectFactory<SpecComment>
	{
        /// <summary>
        /// GetSpecCommentBySpecCommentIDFactory
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
		public SpecComment Construct(IDataReader reader)
		{
			// Every property starts at the SpecComment default, and a NULL column leaves it there,
			// so from the result alone a NULL column looks the same as an unset value.
			var result = new SpecComment();
			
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
				// Only non-NULL values reach GetDateTime; without the IsDBNull check a NULL date
				// would make the getter throw instead of leaving CreatedOn unset.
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

			// The entity is returned even when every column was NULL, so an all-NULL row yields an
			// object holding only default values.
			return result;
		}
	}
}
