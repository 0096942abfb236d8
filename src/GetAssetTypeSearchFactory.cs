/*
 * Builds one asset type from each row of the search results. It reads the same nine entity columns
 * as the other asset type row factories, plus RCount. The repository's GetAssetTypeSearch hands it
 * to Find together with the search selection factory. A column holding database null leaves its
 * property unset, and a column absent from the result throws from GetOrdinal.
 */
using bvo = BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{  
   internal class GetAssetTypeSearchFactory : IDomainObjectFactory<bvo.AssetType>
	{
      #region IDomainObjectFactory<AssetType> Members

      public bvo.AssetType Construct(IDataReader reader)
      {
         bvo.AssetType assetType = new bvo.AssetType();
         int ordinal;
	
         // RCount is read from every row, so the search procedure has to return it on each row
         // rather than as a separate result. The value is copied unchanged onto each entity.
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("RCount")))
            assetType.RCount = reader.GetInt32(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("AssetTypeID")))
            assetType.AssetTypeID = reader.GetInt32(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("AssetTypeName")))
            assetType.AssetTypeName = reader.GetString(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("Flags")))
            assetType.Flags = reader.GetInt32(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("CreatedOn")))
            assetType.CreatedOn = reader.GetDateTime(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("CreatedBy")))
            assetType.CreatedBy = reader.GetString(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("LastUpdatedOn")))
            assetType.LastUpdatedOn = reader.GetDateTime(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("LastUpdatedBy")))
            assetType.LastUpdatedBy = reader.GetString(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("DivisionID")))
            assetType.DivisionID = reader.GetInt16(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("Active")))
            assetType.Active = reader.GetBoolean(ordinal);
	
         return assetType;
      }
		#endregion
	}
}
