/*
 * Builds one asset type from the current row of the reader returned by the by-key query; the
 * repository's GetAssetTypeByAssetTypeID passes this factory to FindOne. Columns are looked up by
 * name, so their order in the result set does not matter, but each one must be present. A database
 * null leaves the matching property at its default from the new object.
 */
using bvo = BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetAssetTypeByAssetTypeIDFactory : IDomainObjectFactory<bvo.AssetType>
	{
      #region IDomainObjectFactory<AssetType> Members

      public bvo.AssetType Construct(IDataReader reader)
      {
         bvo.AssetType assetType = new bvo.AssetType();
         int ordinal;
	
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
	
         // With a SqlDataReader, GetBoolean requires a bit column; other types throw
         // InvalidCastException rather than being converted.
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("Active")))
            assetType.Active = reader.GetBoolean(ordinal);

         return assetType;
      }
		#endregion
	}
}
