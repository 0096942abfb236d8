/*
 * Maps each row of an asset search into an Asset, including the RCount value carried on each row.
 * AssetRepository uses it for both "GetAssetSearch" and "GetManyAssetByFieldIDs" results. Both
 * result sets must therefore supply every column read here, RCount included. Apart from RCount,
 * the reads match the other two Asset factories.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetAssetSearchFactory
    /// </summary>
    internal class GetAssetSearchFactory: IDomainObjectFactory<Asset>
    {
        #region Auto generated code
        /// <summary>
        /// Constructs Asset
        /// </summary>
        /// <param name="reader">Open data reader</param>
        /// <returns>Asset</returns>
        public Asset Construct(IDataReader reader)
        {
            Asset asset = new Asset();
            
            // RCount is read first and stored on each Asset. The other two Asset factories do not
            // read this column. A result set without it makes GetOrdinal throw before any other
            // property is set.
            int rCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCount)) {
                asset.RCount = reader.GetInt32(rCount);}
            // From here on, each column is skipped when NULL and otherwise read with its typed
            // getter. An assigned value overwrites the constructor's default.
            int assetID = reader.GetOrdinal("AssetID");
            if (!reader.IsDBNull(assetID)) {
                asset.AssetID = reader.GetInt32(assetID);}
            int assetName = reader.GetOrdinal("AssetName");
            if (!reader.IsDBNull(assetName)) {
                asset.AssetName = reader.GetString(assetName);}
            int assetDescription = reader.GetOrdinal("AssetDescription");
            if (!reader.IsDBNull(assetDescription)) {
                asset.AssetDescription = reader.GetString(assetDescription);}
            int assetTypeID = reader.GetOrdinal("AssetTypeID");
            if (!reader.IsDBNull(assetTypeID)) {
                asset.AssetTypeID = reader.GetInt32(assetTypeID);}
            int divisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionID)) {
                // The column must be a 16-bit integer here too, just as in GetAllFromAssetFactory
                // and GetAssetByAssetIDFactory.
                asset.DivisionID = reader.GetInt16(divisionID);}
            int assetNo = reader.GetOrdinal("AssetNo");
            if (!reader.IsDBNull(assetNo)) {
                asset.AssetNo = reader.GetString(assetNo);}
            int assetSubTypeID = reader.GetOrdinal("AssetSubTypeID");
            if (!reader.IsDBNull(assetSubTypeID)) {
                asset.AssetSubTypeID = reader.GetInt32(assetSubTypeID);}
            int flags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flags)) {
                asset.Flags = reader.GetInt32(flags);}
            int statusID = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(statusID)) {
                asset.StatusID = reader.GetInt32(statusID);}
            int createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn)) {
                asset.CreatedOn = reader.GetDateTime(createdOn);}
            int createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdBy)) {
                asset.CreatedBy = reader.GetString(createdBy);}
            int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOn)) {
                asset.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);}
            int lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedBy)) {
                asset.LastUpdatedBy = reader.GetString(lastUpdatedBy);}

            // Find collects one of these per row into the list the repository returns.
            return asset;
        }

        #endregion
    }
}
