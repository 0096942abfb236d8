/*
 * Turns a result-set row into a SchemeToStandardRevision, reading the same nine columns as the
 * other row factories plus an ActionRequired column. The caller positions the reader, and
 * Construct reads only the current row. DBNull columns are skipped, so those properties keep
 * whatever the new object sets them to.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManySchemeToStandardRevisionXMLFactory: IDomainObjectFactory<SchemeToStandardRevision>
	{
		#region Construct Operation/s
		/// <summary>
		/// Supporting method for nongeneric Load and parameterised constructor
		/// that obtains the properties of Schemetostandardrevision from the Reader.
		/// </summary>
		/// <param name="reader">reader for the database.</param>
		/// <returns>domain entity schemetostandardrevision based on the supplied columns from reader.</returns>
		public SchemeToStandardRevision Construct(System.Data.IDataReader reader)
		{
			SchemeToStandardRevision schemeToStandardRevisionResult = new SchemeToStandardRevision();

			// Every column, ActionRequired included, is located by name, so the result set must
			// contain all ten. A missing column makes Construct fail at its GetOrdinal call.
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
			// ActionRequired is read with GetString, so the column must hold text. A DBNull value
			// leaves the property as the constructor set it, and the entity is still returned.
			ordinal = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordinal))
			{
				schemeToStandardRevisionResult.ActionRequired = reader.GetString(ordinal);
			}

			return schemeToStandardRevisionResult;
		}
		#endregion Construct Operation/s
	}
}
