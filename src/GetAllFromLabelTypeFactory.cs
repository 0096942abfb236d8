/*
 * Turns the current row of a data reader from the label-type listing into one LabelType. Each
 * known column is found by name and copied only when it is not NULL, so a NULL column leaves that
 * property as the new LabelType had it. The reader must already be positioned on a row, because
 * this method never advances it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation of GetAllFromLabelTypeFactory.
    /// </summary>
	internal class GetAllFromLabelTypeFactory : IDomainObjectFactory<LabelType>
	{
		#region Methods
		/// <summary>
		/// Construct LabelType corresponding to the GetAllFromLabelTypeFactory.
		/// </summary>
        public LabelType Construct(IDataReader reader)
        {
			LabelType labelType = new LabelType();
			
			// One ordinal variable serves every column, and GetOrdinal always resets it before the
			// NULL check that uses it.
			int ordinal;
            ordinal = reader.GetOrdinal("LabelTypeID");
            // The NULL check must come first, because the typed getters such as GetInt32 throw
            // when the value is DBNull.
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
                // GetBoolean needs a bit column, so a column of another type fails the cast
                // instead of being converted.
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

			// If every column is NULL, the result is still a LabelType rather than null.
			return labelType;
        }
		#endregion Methods	
	}
}
