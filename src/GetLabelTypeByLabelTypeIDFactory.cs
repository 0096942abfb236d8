/*
 * Builds one LabelType from the current row returned by the lookup by label type ID, copying each
 * named column when it is not NULL. The column set and the handling match the full listing's row
 * factory, so the two produce the same shape of entity. Columns are found by name, so their order
 * in the result set does not matter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation of GetLabelTypeByLabelTypeIDFactory.
    /// </summary>
	internal sealed class GetLabelTypeByLabelTypeIDFactory : IDomainObjectFactory<LabelType>
	{
		#region Methods
		/// <summary>
		/// Construct LabelType corresponding to the GetLabelTypeByLabelTypeIDFactory.
		/// </summary>
        public LabelType Construct(IDataReader reader)
        {
			LabelType labelType = new LabelType();
			
			int ordinal;
            // GetOrdinal finds the column by name, so a renamed or missing column fails here
            // rather than being skipped.
            ordinal = reader.GetOrdinal("LabelTypeID");
            if (!reader.IsDBNull(ordinal))
            {
                labelType.LabelTypeID = reader.GetInt32(ordinal);
            }
    		ordinal = reader.GetOrdinal("LabelTypeName");
            if (!reader.IsDBNull(ordinal))
            {
                labelType.LabelTypeName = reader.GetString(ordinal);
            }
    		ordinal = reader.GetOrdinal("LabelTypeDescription");
            if (!reader.IsDBNull(ordinal))
            {
                labelType.LabelTypeDescription = reader.GetString(ordinal);
            }
    		ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                labelType.Active = reader.GetBoolean(ordinal);
            }
    		ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                labelType.Flags = reader.GetInt32(ordinal);
            }
    		ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                // Date columns use GetDateTime and need a datetime-typed column; a string date is
                // not parsed.
                labelType.CreatedOn = reader.GetDateTime(ordinal);
            }
    		ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                labelType.CreatedBy = reader.GetString(ordinal);
            }
    		ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                labelType.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
    		ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                labelType.LastUpdatedBy = reader.GetString(ordinal);
            }

			// The caller decides how many rows to read, since this method handles only the row the
			// reader is currently on.
			return labelType;
        }
		#endregion Methods	
	}
}
