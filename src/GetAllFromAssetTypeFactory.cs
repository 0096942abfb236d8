/*
 * Turns the current row of a data reader into a new asset type object, one column at a time. Each
 * column is found by name, checked for database null and read with a typed getter. A null column
 * leaves the property at whatever a new AssetType holds. The repository's GetAllFromAssetType
 * passes this factory to Find alongside the matching selection factory.
 */
using bvo = BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Data.Common;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{  
   internal class GetAllFromAssetTypeFactory : IDomainObjectFactory<bvo.AssetType>
	{
      #region IDomainObjectFactory<AssetType> Members

      public bvo.AssetType Construct(IDataReader reader)
      {
         bvo.AssetType assetType = new bvo.AssetType();
         int ordinal;
	
         // The assignment inside the condition stores the ordinal so the getter reuses it. A
         // column missing from the result set makes GetOrdinal throw rather than being skipped.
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
	
         // With SqlDataReader the typed getters do not convert, so this column has to come back as
         // a 16-bit integer or GetInt16 throws InvalidCastException.
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("DivisionID")))
            assetType.DivisionID = reader.GetInt16(ordinal);
	
         if (!reader.IsDBNull(ordinal = reader.GetOrdinal("Active")))
            assetType.Active = reader.GetBoolean(ordinal);
	
         return assetType;
      }
		#endregion
	}
}
