// ReSharper disable once CheckNamespace
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Summary for the Get All From Manufacturer Model factory class
    /// </summary>
    internal class GetAllFromManufacturerModelFactory : IDomainObjectFactory<ManufacturerModel>
    {
        /// <summary>
        /// Constructs a Manufacturer Model from an IDataReader
        /// </summary>
        public ManufacturerModel Construct(IDataReader reader)
        {
            // Builds one ManufacturerModel from the row the reader is already positioned on; it
            // never calls Read, so the caller must advance the reader first. Columns are found by
            // name, so their order in the result set does not matter, but GetOrdinal throws if a
            // named column is missing.
            var ManufacturerModel = new ManufacturerModel();
            var columnManufacturerModelID = reader.GetOrdinal("ManufacturerModelID");
            // Each column follows the same pattern. A database NULL skips the assignment and
            // leaves the property at the value the new ManufacturerModel starts with, so NULL and
            // "never set" look the same afterwards.
            if (!reader.IsDBNull(columnManufacturerModelID))
            {
                ManufacturerModel.ManufacturerModelID = reader.GetInt32(columnManufacturerModelID);
            }
            var columnManufacturerID = reader.GetOrdinal("ManufacturerID");
            if (!reader.IsDBNull(columnManufacturerID))
            {
                ManufacturerModel.ManufacturerID = reader.GetInt32(columnManufacturerID);
            }
            var columnModelName = reader.GetOrdinal("ModelName");
            if (!reader.IsDBNull(columnModelName))
            {
                ManufacturerModel.ModelName = reader.GetString(columnModelName);
            }
            var columnModelDescription = reader.GetOrdinal("ModelDescription");
            if (!reader.IsDBNull(columnModelDescription))
            {
                ManufacturerModel.ModelDescription = reader.GetString(columnModelDescription);
            }
            var columnSerialNo = reader.GetOrdinal("SerialNo");
            if (!reader.IsDBNull(columnSerialNo))
            {
                ManufacturerModel.SerialNo = reader.GetString(columnSerialNo);
            }
            // IsComponent is read with GetInt16 rather than as a boolean. Its column must
            // therefore come back as a 16-bit integer type, because the typed getters do not
            // convert between types.
            var columnIsComponent = reader.GetOrdinal("IsComponent");
            if (!reader.IsDBNull(columnIsComponent))
            {
                ManufacturerModel.IsComponent = reader.GetInt16(columnIsComponent);
            }
            var columnUnitTypeID = reader.GetOrdinal("UnitTypeID");
            if (!reader.IsDBNull(columnUnitTypeID))
            {
                ManufacturerModel.UnitTypeID = reader.GetInt32(columnUnitTypeID);
            }
            var columnUnit = reader.GetOrdinal("Unit");
            if (!reader.IsDBNull(columnUnit))
            {
                ManufacturerModel.Unit = reader.GetString(columnUnit);
            }
            // Active, unlike IsComponent, is read with GetBoolean, so this column must be a
            // boolean column.
            var columnActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(columnActive))
            {
                ManufacturerModel.Active = reader.GetBoolean(columnActive);
            }
            var columnFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(columnFlags))
            {
                ManufacturerModel.Flags = reader.GetInt32(columnFlags);
            }
            var columnLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(columnLocationID))
            {
                ManufacturerModel.LocationID = reader.GetInt32(columnLocationID);
            }
            // DivisionID is read as a 16-bit value while LocationID and the other IDs are 32-bit.
            // This matches the Int16 type that the search, insert and update commands use for
            // divisionID.
            var columnDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(columnDivisionID))
            {
                ManufacturerModel.DivisionID = reader.GetInt16(columnDivisionID);
            }
            // CreatedOn and LastUpdatedOn are both read with GetDateTime, so those columns must be
            // date/time types.
            var columnCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(columnCreatedOn))
            {
                ManufacturerModel.CreatedOn = reader.GetDateTime(columnCreatedOn);
            }
            var columnCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(columnCreatedBy))
            {
                ManufacturerModel.CreatedBy = reader.GetString(columnCreatedBy);
            }
            var columnLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(columnLastUpdatedOn))
            {
                ManufacturerModel.LastUpdatedOn = reader.GetDateTime(columnLastUpdatedOn);
            }
            var columnLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(columnLastUpdatedBy))
            {
                ManufacturerModel.LastUpdatedBy = reader.GetString(columnLastUpdatedBy);
            }
            // The entity is returned even when every column was NULL; in that case all its
            // properties keep their initial values.
            return ManufacturerModel;
        }
    }
}
