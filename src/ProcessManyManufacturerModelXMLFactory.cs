/*
 * Turns the current row of a result set into a new ManufacturerModel, copying each of seventeen
 * columns by name when it is not database null. One of those columns is ActionRequired, so every
 * result set read with this factory must include it besides the plain model fields. The repository
 * pairs this factory with the ProcessManyManufacturerModelXML selection factory when calling Find.
 */
using System.Data; 
using BraveNor.LIMS.DAL.DataAccess.Generic; 
using BraveNor.LIMS.DAL.BusinessEntities; 
 
namespace BraveNor.LIMS.DAL.DataAccess
{
    class ProcessManyManufacturerModelXMLFactory : IDomainObjectFactory<ManufacturerModel>
    {
        /// <summary>
        /// The reader must already be on a row. Construct does not call Read, and it leaves the
        /// reader open and in place for the caller.
        /// </summary>
        public ManufacturerModel Construct(IDataReader reader) 
        {
            ManufacturerModel manufacturerModelNew = new ManufacturerModel();
 
            // A missing column makes GetOrdinal throw IndexOutOfRangeException, failing the row. A
            // null column just leaves the property at the value a new ManufacturerModel has.
            int ManufacturerModelIDOrdinal = reader.GetOrdinal("ManufacturerModelID"); 
            if (!reader.IsDBNull(ManufacturerModelIDOrdinal)) 
            { 
                // The getters do not convert, so the column's type must match. An int column read
                // with GetInt16, or a bigint read with GetInt32, throws InvalidCastException.
                manufacturerModelNew.ManufacturerModelID = reader.GetInt32(ManufacturerModelIDOrdinal); 
            } 
 
            int ManufacturerIDOrdinal = reader.GetOrdinal("ManufacturerID"); 
            if (!reader.IsDBNull(ManufacturerIDOrdinal)) 
            { 
                manufacturerModelNew.ManufacturerID = reader.GetInt32(ManufacturerIDOrdinal); 
            } 
 
            int ModelNameOrdinal = reader.GetOrdinal("ModelName"); 
            if (!reader.IsDBNull(ModelNameOrdinal)) 
            { 
                manufacturerModelNew.ModelName = reader.GetString(ModelNameOrdinal); 
            } 
 
            int ModelDescriptionOrdinal = reader.GetOrdinal("ModelDescription"); 
            if (!reader.IsDBNull(ModelDescriptionOrdinal)) 
            { 
                manufacturerModelNew.ModelDescription = reader.GetString(ModelDescriptionOrdinal); 
            } 
 
            int SerialNoOrdinal = reader.GetOrdinal("SerialNo"); 
            if (!reader.IsDBNull(SerialNoOrdinal)) 
            { 
                manufacturerModelNew.SerialNo = reader.GetString(SerialNoOrdinal); 
            } 
 
            int IsComponentOrdinal = reader.GetOrdinal("IsComponent"); 
            if (!reader.IsDBNull(IsComponentOrdinal)) 
            { 
                // IsComponent is read as a 16-bit integer, matching the Int16 parameter type that
                // the insert and update commands send.
                manufacturerModelNew.IsComponent = reader.GetInt16(IsComponentOrdinal); 
            } 
 
            int UnitTypeIDOrdinal = reader.GetOrdinal("UnitTypeID"); 
            if (!reader.IsDBNull(UnitTypeIDOrdinal)) 
            { 
                manufacturerModelNew.UnitTypeID = reader.GetInt32(UnitTypeIDOrdinal); 
            } 
 
            int UnitOrdinal = reader.GetOrdinal("Unit"); 
            if (!reader.IsDBNull(UnitOrdinal)) 
            { 
                manufacturerModelNew.Unit = reader.GetString(UnitOrdinal); 
            } 
 
            int ActiveOrdinal = reader.GetOrdinal("Active"); 
            if (!reader.IsDBNull(ActiveOrdinal)) 
            { 
                // Active must be a bit-type column for GetBoolean to succeed.
                manufacturerModelNew.Active = reader.GetBoolean(ActiveOrdinal); 
            } 
 
            int FlagsOrdinal = reader.GetOrdinal("Flags"); 
            if (!reader.IsDBNull(FlagsOrdinal)) 
            { 
                manufacturerModelNew.Flags = reader.GetInt32(FlagsOrdinal); 
            } 
 
            int LocationIDOrdinal = reader.GetOrdinal("LocationID"); 
            if (!reader.IsDBNull(LocationIDOrdinal)) 
            { 
                manufacturerModelNew.LocationID = reader.GetInt32(LocationIDOrdinal); 
            } 
 
            int DivisionIDOrdinal = reader.GetOrdinal("DivisionID"); 
            if (!reader.IsDBNull(DivisionIDOrdinal)) 
            { 
                // DivisionID is also 16-bit here, while LocationID just above is 32-bit.
                manufacturerModelNew.DivisionID = reader.GetInt16(DivisionIDOrdinal); 
            } 
 
            int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn"); 
            if (!reader.IsDBNull(CreatedOnOrdinal)) 
            { 
                manufacturerModelNew.CreatedOn = reader.GetDateTime(CreatedOnOrdinal); 
            } 
 
            int CreatedByOrdinal = reader.GetOrdinal("CreatedBy"); 
            if (!reader.IsDBNull(CreatedByOrdinal)) 
            { 
                manufacturerModelNew.CreatedBy = reader.GetString(CreatedByOrdinal); 
            } 
 
            int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn"); 
            if (!reader.IsDBNull(LastUpdatedOnOrdinal)) 
            { 
                manufacturerModelNew.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal); 
            } 
 
            int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy"); 
            if (!reader.IsDBNull(LastUpdatedByOrdinal)) 
            { 
                manufacturerModelNew.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal); 
            } 
 
            // ActionRequired is a string the other model columns do not carry, and unlike them it
            // is never sent by the insert or update commands.
            int ActionRequiredOrdinal = reader.GetOrdinal("ActionRequired"); 
            if (!reader.IsDBNull(ActionRequiredOrdinal)) 
            { 
                manufacturerModelNew.ActionRequired = reader.GetString(ActionRequiredOrdinal); 
            } 
 
            return manufacturerModelNew;
        }
    }
}
