/*
 * Builds one LabelType from a row of the label-type search result. The row has the same columns as
 * the listing plus RCount, which is read first and kept on the entity. Each column is copied only
 * when it is not NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation of GetLabelTypeSearchFactory.
    /// </summary>
	internal class GetLabelTypeSearchFactory : IDomainObjectFactory<LabelType>
	{
		#region Methods
		/// <summary>
		/// Construct LabelType corresponding to the GetLabelTypeSearchFactory.
		/// </summary>
        public LabelType Construct(IDataReader reader)
        {
			LabelType labelType = new LabelType();

			// This is the only label-type row factory shown that reads RCount. Because GetOrdinal
			// needs every named column, it cannot be used on a result set that lacks that column.
			int ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
            {
                // RCount is read as an Int32 and stored as it is; this method does not compute it.
                labelType.RCount = reader.GetInt32(ordinal);
            }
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

			// A row with NULL in every column still yields a LabelType with only its default
			// values.
			return labelType;
        }
		#endregion Methods	
	}
}
