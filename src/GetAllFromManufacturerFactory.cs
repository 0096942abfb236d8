/*
 * Turns the current row of a data reader into a new Manufacturer, one column at a time. Each
 * column is found by name and copied only when it is not database null, so a null column leaves
 * the matching property at whatever value a fresh Manufacturer holds. The caller owns the reader
 * and must have moved it onto a row before calling Construct; the method neither advances nor
 * closes it.
 */
using System.Data; 
using BraveNor.LIMS.DAL.DataAccess.Generic; 
using BraveNor.LIMS.DAL.BusinessEntities; 
 
namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetAllFromManufacturerFactory : IDomainObjectFactory<Manufacturer>
    {
        /// <summary>
        /// Column names must match the result set's spelling exactly. GetOrdinal throws
        /// IndexOutOfRangeException when a column is absent, so a renamed column fails the whole
        /// row rather than being skipped.
        /// </summary>
        public Manufacturer Construct(IDataReader reader) 
        {
            Manufacturer manufacturerNew = new Manufacturer();
 
            // Ordinals are looked up on each call, so the columns may come in any order in the
            // result set.
            int ManufacturerIDOrdinal = reader.GetOrdinal("ManufacturerID"); 
            if (!reader.IsDBNull(ManufacturerIDOrdinal)) 
            { 
                // The typed getter must match the column's provider type. GetInt32 on a column
                // that is not a 32-bit integer throws InvalidCastException instead of converting.
                manufacturerNew.ManufacturerID = reader.GetInt32(ManufacturerIDOrdinal); 
            } 
 
            int ManufacturerNameOrdinal = reader.GetOrdinal("ManufacturerName"); 
            if (!reader.IsDBNull(ManufacturerNameOrdinal)) 
            { 
                manufacturerNew.ManufacturerName = reader.GetString(ManufacturerNameOrdinal); 
            } 
 
            int ManufacturerDescriptionOrdinal = reader.GetOrdinal("ManufacturerDescription"); 
            if (!reader.IsDBNull(ManufacturerDescriptionOrdinal)) 
            { 
                manufacturerNew.ManufacturerDescription = reader.GetString(ManufacturerDescriptionOrdinal); 
            } 
 
            int ManufacturerCodeOrdinal = reader.GetOrdinal("ManufacturerCode"); 
            if (!reader.IsDBNull(ManufacturerCodeOrdinal)) 
            { 
                manufacturerNew.ManufacturerCode = reader.GetString(ManufacturerCodeOrdinal); 
            } 
 
            int ManufacturerTypeOrdinal = reader.GetOrdinal("ManufacturerType"); 
            if (!reader.IsDBNull(ManufacturerTypeOrdinal)) 
            { 
                manufacturerNew.ManufacturerType = reader.GetString(ManufacturerTypeOrdinal); 
            } 
 
            int ActiveOrdinal = reader.GetOrdinal("Active"); 
            if (!reader.IsDBNull(ActiveOrdinal)) 
            { 
                manufacturerNew.Active = reader.GetBoolean(ActiveOrdinal); 
            } 
 
            int FlagsOrdinal = reader.GetOrdinal("Flags"); 
            if (!reader.IsDBNull(FlagsOrdinal)) 
            { 
                manufacturerNew.Flags = reader.GetInt32(FlagsOrdinal); 
            } 
 
            int LocationIDOrdinal = reader.GetOrdinal("LocationID"); 
            if (!reader.IsDBNull(LocationIDOrdinal)) 
            { 
                manufacturerNew.LocationID = reader.GetInt32(LocationIDOrdinal); 
            } 
 
            int DivisionIDOrdinal = reader.GetOrdinal("DivisionID"); 
            if (!reader.IsDBNull(DivisionIDOrdinal)) 
            { 
                // DivisionID is read as a 16-bit integer, so the column must be smallint-sized; a
                // 32-bit column here would throw on read.
                manufacturerNew.DivisionID = reader.GetInt16(DivisionIDOrdinal); 
            } 
 
            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn"); 
            if (!reader.IsDBNull(CreatedOnOrdinal)) 
            { 
                // Both audit timestamps use GetDateTime and are left untouched when null.
                manufacturerNew.CreatedOn = reader.GetDateTime(CreatedOnOrdinal); 
            } 
 
            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy"); 
            if (!reader.IsDBNull(CreatedByOrdinal)) 
            { 
                manufacturerNew.CreatedBy = reader.GetString(CreatedByOrdinal); 
            } 
 
            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn"); 
            if (!reader.IsDBNull(LastUpdatedOnOrdinal)) 
            { 
                manufacturerNew.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal); 
            } 
 
            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy"); 
            if (!reader.IsDBNull(LastUpdatedByOrdinal)) 
            { 
                manufacturerNew.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal); 
            } 
 
            return manufacturerNew;
        }
    }
}
