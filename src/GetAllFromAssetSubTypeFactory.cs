using System;
using System.Data;
using System.Data.Common;

using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///		Factory for constructing an AssetSubType domain object from the current datareader location
	/// </summary>
	internal class GetAllFromAssetSubTypeFactory : IDomainObjectFactory<AssetSubType>
	{
		#region IDomainObjectFactory<AssetSubType> Members
		/// <summary>
		///		Constructs & Returns a AssetSubType domain object using the specified IDataReader instance
		/// </summary>
		/// <param name="reader">The IDataReader instance containing the data resulting from a specific procedure call.</param>
		/// <returns>A AssetSubType domain object.</returns>
		public AssetSubType Construct(IDataReader reader) 
		{ 			 
			// Each column is looked up by name, so its place in the result set does not matter.
			// GetOrdinal throws if the procedure does not return a column with that name.
			AssetSubType assetSubType = new AssetSubType(); 			 
			// Validate if a value exists for the AssetSubTypeID column in the reader before setting the value for the AssetSubTypeID property of type AssetSubType
			int indexAssetSubTypeID = reader.GetOrdinal("AssetSubTypeID");
			// A NULL column leaves the property at its default value and does not throw from
			// GetInt32.
			if(!(reader.IsDBNull(indexAssetSubTypeID))) 
			{ 				 
				assetSubType.AssetSubTypeID = reader.GetInt32(indexAssetSubTypeID);
			} 			 
			// Validate if a value exists for the AssetSubTypeName column in the reader before setting the value for the AssetSubTypeName property of type AssetSubType
			int indexAssetSubTypeName = reader.GetOrdinal("AssetSubTypeName");
			if(!(reader.IsDBNull(indexAssetSubTypeName))) 
			{ 				 
				assetSubType.AssetSubTypeName = reader.GetString(indexAssetSubTypeName);
			} 			 
			// Validate if a value exists for the Flags column in the reader before setting the value for the Flags property of type AssetSubType
			int indexFlags = reader.GetOrdinal("Flags");
			if(!(reader.IsDBNull(indexFlags))) 
			{ 				 
				assetSubType.Flags = reader.GetInt32(indexFlags);
			} 			 
			// Validate if a value exists for the CreatedOn column in the reader before setting the value for the CreatedOn property of type AssetSubType
			int indexCreatedOn = reader.GetOrdinal("CreatedOn");
			if(!(reader.IsDBNull(indexCreatedOn))) 
			{ 				 
				// GetDateTime needs a SQL datetime-compatible column. Any other column type causes
				// an InvalidCastException.
				assetSubType.CreatedOn = reader.GetDateTime(indexCreatedOn);
			} 			 
			// Validate if a value exists for the CreatedBy column in the reader before setting the value for the CreatedBy property of type AssetSubType
			int indexCreatedBy = reader.GetOrdinal("CreatedBy");
			if(!(reader.IsDBNull(indexCreatedBy))) 
			{ 				 
				assetSubType.CreatedBy = reader.GetString(indexCreatedBy);
			} 			 
			// Validate if a value exists for the LastUpdatedOn column in the reader before setting the value for the LastUpdatedOn property of type AssetSubType
			int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if(!(reader.IsDBNull(indexLastUpdatedOn))) 
			{ 				 
				assetSubType.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
			} 			 
			// Validate if a value exists for the LastUpdatedBy column in the reader before setting the value for the LastUpdatedBy property of type AssetSubType
			int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if(!(reader.IsDBNull(indexLastUpdatedBy))) 
			{ 				 
				assetSubType.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
			} 			 
			// Validate if a value exists for the AssetTypeID column in the reader before setting the value for the AssetTypeID property of type AssetSubType
			int indexAssetTypeID = reader.GetOrdinal("AssetTypeID");
			if(!(reader.IsDBNull(indexAssetTypeID))) 
			{ 				 
				assetSubType.AssetTypeID = reader.GetInt32(indexAssetTypeID);
			} 			 
			// Validate if a value exists for the Active column in the reader before setting the value for the Active property of type AssetSubType
			int indexActive = reader.GetOrdinal("Active");
			if(!(reader.IsDBNull(indexActive))) 
			{ 				 
				// Active is read with GetBoolean, so the column must be a bit type, not an int.
				assetSubType.Active = reader.GetBoolean(indexActive);
			} 			 
			return assetSubType;
		}
		#endregion
	}
}
