/*
 * Materialises one row of an IDataReader into an AssetDetail, copying detail columns onto the
 * object itself and asset columns onto its nested Asset. Each column is found by name with
 * GetOrdinal, checked for NULL, and read with a typed getter, so a NULL column leaves the property
 * at whatever the new AssetDetail already holds. The reader must already be positioned on a row;
 * Construct neither advances nor closes it, and leaves both to the caller.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Holds no state; each Construct call builds and returns a new object.
    /// </summary>
    internal class GetManyAssetDetailByFieldIDsFactory : IDomainObjectFactory<AssetDetail>
    {
        public AssetDetail Construct(IDataReader reader)
        {
            AssetDetail assetDetail = new AssetDetail();
            // GetOrdinal throws IndexOutOfRangeException when a column is absent, so the result
            // set must include every column named here, even ones that are always NULL.
            int rCountPosition = reader.GetOrdinal("RCount");
            if ( !reader.IsDBNull(rCountPosition) ){
                // RCount is copied from the current row only; nothing here aggregates across rows.
                assetDetail.RCount = reader.GetInt32(rCountPosition);
            }
            int assetDetailIDPosition = reader.GetOrdinal("AssetDetailID");
            if ( !reader.IsDBNull(assetDetailIDPosition) ){
                assetDetail.AssetDetailID = reader.GetInt32(assetDetailIDPosition);
            }
            int assetIDPosition = reader.GetOrdinal("AssetID");
            if ( !reader.IsDBNull(assetIDPosition) ){
                // The same AssetID value goes both to the detail and to its nested Asset, keeping
                // the two ids equal. This relies on AssetDetail's constructor having created
                // Asset; otherwise the line throws NullReferenceException.
                assetDetail.AssetID = reader.GetInt32(assetIDPosition);
                #region Asset
                assetDetail.Asset.AssetID = reader.GetInt32(assetIDPosition);
                #endregion Asset

            }
            int shipEmailPosition = reader.GetOrdinal("ShipEmail");
            if ( !reader.IsDBNull(shipEmailPosition) ){
                // Text columns are copied exactly as returned, with no trimming, so trailing
                // spaces from fixed-width columns are kept.
                assetDetail.ShipEmail = reader.GetString(shipEmailPosition);
            }
            int shipInternetAccessPosition = reader.GetOrdinal("ShipInternetAccess");
            if ( !reader.IsDBNull(shipInternetAccessPosition) ){
                assetDetail.ShipInternetAccess = reader.GetString(shipInternetAccessPosition);
            }
            int hasDripSamplePosition = reader.GetOrdinal("HasDripSample");
            if ( !reader.IsDBNull(hasDripSamplePosition) ){
                // Typed getters such as GetBoolean and GetInt32 expect the column's type to match
                // and can throw InvalidCastException when it does not.
                assetDetail.HasDripSample = reader.GetBoolean(hasDripSamplePosition);
            }
            int iSOFuelGradePosition = reader.GetOrdinal("ISOFuelGrade");
            if ( !reader.IsDBNull(iSOFuelGradePosition) ){
                assetDetail.ISOFuelGrade = reader.GetString(iSOFuelGradePosition);
            }
            int superintendentPosition = reader.GetOrdinal("Superintendent");
            if ( !reader.IsDBNull(superintendentPosition) ){
                assetDetail.Superintendent = reader.GetString(superintendentPosition);
            }
            int invoicingClientIDPosition = reader.GetOrdinal("InvoicingClientID");
            if ( !reader.IsDBNull(invoicingClientIDPosition) ){
                assetDetail.InvoicingClientID = reader.GetInt32(invoicingClientIDPosition);
            }
            int fleetNamePosition = reader.GetOrdinal("FleetName");
            if ( !reader.IsDBNull(fleetNamePosition) ){
                assetDetail.FleetName = reader.GetString(fleetNamePosition);
            }
            int fleetManagerPosition = reader.GetOrdinal("FleetManager");
            if ( !reader.IsDBNull(fleetManagerPosition) ){
                assetDetail.FleetManager = reader.GetString(fleetManagerPosition);
            }
            int companyNamePosition = reader.GetOrdinal("CompanyName");
            if ( !reader.IsDBNull(companyNamePosition) ){
                assetDetail.CompanyName = reader.GetString(companyNamePosition);
            }
            int invoiceAddressPosition = reader.GetOrdinal("InvoiceAddress");
            if ( !reader.IsDBNull(invoiceAddressPosition) ){
                assetDetail.InvoiceAddress = reader.GetString(invoiceAddressPosition);
            }
            // ClientID, LocationID, ManufacturerID, ModelID, SerialNo, SiteID and Operation are
            // stored on the detail itself, not on Asset, even though the same row also fills
            // Asset.
            int clientIDPosition = reader.GetOrdinal("ClientID");
            if ( !reader.IsDBNull(clientIDPosition) ){
                assetDetail.ClientID = reader.GetInt32(clientIDPosition);
            }
            int locationIDPosition = reader.GetOrdinal("LocationID");
            if ( !reader.IsDBNull(locationIDPosition) ){
                assetDetail.LocationID = reader.GetInt32(locationIDPosition);
            }
            int manufacturerIDPosition = reader.GetOrdinal("ManufacturerID");
            if ( !reader.IsDBNull(manufacturerIDPosition) ){
                assetDetail.ManufacturerID = reader.GetInt32(manufacturerIDPosition);
            }
            int modelIDPosition = reader.GetOrdinal("ModelID");
            if ( !reader.IsDBNull(modelIDPosition) ){
                assetDetail.ModelID = reader.GetInt32(modelIDPosition);
            }
            int serialNoPosition = reader.GetOrdinal("SerialNo");
            if ( !reader.IsDBNull(serialNoPosition) ){
                assetDetail.SerialNo = reader.GetString(serialNoPosition);
            }
            int siteIDPosition = reader.GetOrdinal("SiteID");
            if ( !reader.IsDBNull(siteIDPosition) ){
                assetDetail.SiteID = reader.GetInt32(siteIDPosition);
            }
            int operationPosition = reader.GetOrdinal("Operation");
            if ( !reader.IsDBNull(operationPosition) ){
                assetDetail.Operation = reader.GetString(operationPosition);
            }
            int yearOfManufacturerPosition = reader.GetOrdinal("YearOfManufacturer");
            if ( !reader.IsDBNull(yearOfManufacturerPosition) ){
                // YearOfManufacturer is read with GetInt16, so the column has to come back as a
                // 16-bit integer rather than a 32-bit one.
                assetDetail.YearOfManufacturer = reader.GetInt16(yearOfManufacturerPosition);
            }
            int clientNamePosition = reader.GetOrdinal("ClientName");
            if ( !reader.IsDBNull(clientNamePosition) ){
                assetDetail.ClientName = reader.GetString(clientNamePosition);
            }
            #region Asset
            // From here on the columns fill assetDetail.Asset instead of the detail, and
            // assetNamePosition is reused as the ordinal for each Asset column in turn.
            int assetNamePosition = reader.GetOrdinal("AssetName");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.AssetName = reader.GetString(assetNamePosition);
            }

            assetNamePosition = reader.GetOrdinal("AssetName");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.AssetName = reader.GetString(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("AssetDescription");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.AssetDescription = reader.GetString(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("AssetTypeID");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.AssetTypeID = reader.GetInt32(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("DivisionID");
            if ( !reader.IsDBNull(assetNamePosition) ){
                // DivisionID, like YearOfManufacturer, is read as Int16.
                assetDetail.Asset.DivisionID = reader.GetInt16(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("AssetNo");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.AssetNo = reader.GetString(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("AssetSubTypeID");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.AssetSubTypeID = reader.GetInt32(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("AssetSubTypeName");
            if ( !reader.IsDBNull(assetNamePosition) ){
                // AssetSubTypeName and StatusName are read alongside their ids, so both the id
                // column and the name column must be present.
                assetDetail.Asset.AssetSubTypeName = reader.GetString(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("Flags");
            if ( !reader.IsDBNull(assetNamePosition) ){
                // Flags is copied as a raw Int32, and no bit is decoded here.
                assetDetail.Asset.Flags = reader.GetInt32(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("StatusID");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.StatusID = reader.GetInt32(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("StatusName");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.StatusName = reader.GetString(assetNamePosition);
            }
            // The audit columns CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy go onto the
            // nested Asset; the AssetDetail itself gets no audit values from this reader.
            assetNamePosition = reader.GetOrdinal("CreatedOn");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.CreatedOn = reader.GetDateTime(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("CreatedBy");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.CreatedBy = reader.GetString(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("LastUpdatedOn");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.LastUpdatedOn = reader.GetDateTime(assetNamePosition);
            }
            assetNamePosition = reader.GetOrdinal("LastUpdatedBy");
            if ( !reader.IsDBNull(assetNamePosition) ){
                assetDetail.Asset.LastUpdatedBy = reader.GetString(assetNamePosition);
            }
            #endregion Asset

            // Because the reader is not advanced, calling Construct twice without an intervening
            // Read returns two objects built from the same row.
            return assetDetail;
        }        
    }
}
