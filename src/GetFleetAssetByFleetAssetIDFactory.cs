/*
 * Turns the current row returned by the fetch-by-ID query into a FleetAsset, reading only that row
 * and never moving the reader. Columns are found by name and read with typed getters. A database
 * null leaves the property at its default from the FleetAsset constructor.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	sealed class GetFleetAssetByFleetAssetIDFactory : IDomainObjectFactory<FleetAsset>
	{
		#region IDomainObjectFactory<FleetAsset> Members

		public FleetAsset Construct(IDataReader reader)
		{
			FleetAsset domainObject = new FleetAsset();
			// GetOrdinal fails on a missing column name, so the procedure's result must include
			// all twelve columns read below, whatever their order.
			int fieldIndex = reader.GetOrdinal("FleetAssetID");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.FleetAssetID = reader.GetInt32(fieldIndex);
			fieldIndex = reader.GetOrdinal("FleetID");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.FleetID = reader.GetInt32(fieldIndex);
			fieldIndex = reader.GetOrdinal("AssetID");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.AssetID = reader.GetInt32(fieldIndex);
			// Active is read as a Boolean, so a non-null value must come from a bit column.
			fieldIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.Active = reader.GetBoolean(fieldIndex);
			fieldIndex = reader.GetOrdinal("ManagementCompany");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.ManagementCompany = reader.GetString(fieldIndex);
			fieldIndex = reader.GetOrdinal("AssetNo");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.AssetNo = reader.GetString(fieldIndex);
			fieldIndex = reader.GetOrdinal("AssetName");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.AssetName = reader.GetString(fieldIndex);
			fieldIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.Flags = reader.GetInt32(fieldIndex);
			fieldIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.CreatedBy = reader.GetString(fieldIndex);
			// GetDateTime needs a date-time column; another stored type throws
			// InvalidCastException rather than being converted.
			fieldIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.CreatedOn = reader.GetDateTime(fieldIndex);
			fieldIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.LastUpdatedBy = reader.GetString(fieldIndex);
			fieldIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(fieldIndex)) 
               domainObject.LastUpdatedOn = reader.GetDateTime(fieldIndex);

			return domainObject;
		}

		#endregion
	}
}
