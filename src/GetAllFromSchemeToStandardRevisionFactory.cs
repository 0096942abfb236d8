/*
 * Builds one SchemeToStandardRevision from the current row of a data reader, copying nine columns
 * by name into the matching properties. Construct does not call Read, so the caller must first
 * move the reader onto a row and then call Construct once for each row. A column holding DBNull is
 * skipped, and that property keeps whatever value the new object's constructor gave it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromSchemeToStandardRevisionFactory: IDomainObjectFactory<SchemeToStandardRevision>
	{
		public SchemeToStandardRevision Construct (System.Data.IDataReader reader)
		{
			SchemeToStandardRevision schemeToStandardRevisionResult = new SchemeToStandardRevision();

			// GetOrdinal finds the column by name, so the column order in the result set does not
			// matter. A missing column is not skipped: the lookup fails.
			int ordinal = reader.GetOrdinal("SchemeToStandardRevisionID");
			if (!reader.IsDBNull(ordinal))
			{
				schemeToStandardRevisionResult.SchemeToStandardRevisionID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("SchemeID");
			if (!reader.IsDBNull(ordinal))
			{
				schemeToStandardRevisionResult.SchemeID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(ordinal))
			{
				schemeToStandardRevisionResult.DigestCode = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("StandardRevisionNo");
			if (!reader.IsDBNull(ordinal))
			{
				schemeToStandardRevisionResult.StandardRevisionNo = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(ordinal))
			{
				schemeToStandardRevisionResult.Status = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				schemeToStandardRevisionResult.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				schemeToStandardRevisionResult.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				schemeToStandardRevisionResult.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				schemeToStandardRevisionResult.LastUpdatedOn = reader.GetDateTime(ordinal);
			}

			return schemeToStandardRevisionResult;
		}
	}
}
