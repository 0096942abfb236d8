/*
 * Turns the row an IDataReader is currently on into a new SampleOCM, one column at a time.
 * Construct looks up each column's ordinal by name and skips the assignment when the value is
 * database NULL. Otherwise it copies the value with the typed getter that matches the property. It
 * never calls Read, so the caller positions the reader and calls Construct once per row. Every
 * named column must be present in the result set, with a type that matches its getter.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// Has no fields, so one instance can build entities for any number of rows without carrying
    /// values from one row to the next.
    /// </summary>
    internal class GetAllFromSampleOCMFactory : IDomainObjectFactory<SampleOCM>
    {
        /// <summary>
        /// Only reads the current row, so the reader must already be on a row; moving to the next
        /// row or result set is the caller's job.
        /// </summary>
        public SampleOCM Construct(IDataReader reader)
        {
            // A new entity per call; any column found NULL keeps whatever value a freshly
            // constructed SampleOCM starts with.
            SampleOCM businessEntity = new SampleOCM();

            // GetOrdinal resolves the name on every call, so the procedure may return columns in
            // any order. A missing column makes GetOrdinal throw IndexOutOfRangeException, and the
            // whole row is lost.
            Int32 SampleIDColumnIndex = reader.GetOrdinal("SampleID");
            // The NULL test must come before the typed read, because GetInt64 has no long value to
            // return for NULL. For example, SampleID 42 sets the property to 42, while a NULL
            // SampleID leaves it unset.
            if (!reader.IsDBNull(SampleIDColumnIndex))
            {
                // IDataRecord getters do no type conversion, so SampleID must arrive as a 64-bit
                // integer column; a narrower integer column here fails with a cast error instead
                // of widening.
                businessEntity.SampleID = reader.GetInt64(SampleIDColumnIndex);
            }

            Int32 CollantTypeColumnIndex = reader.GetOrdinal("CollantType");
            if (!reader.IsDBNull(CollantTypeColumnIndex))
            {
                // Strings are copied exactly as returned, with no trimming. An empty CollantType
                // is stored as empty, while a NULL one is never assigned.
                businessEntity.CollantType = reader.GetString(CollantTypeColumnIndex);
            }

            // PowerRating, VoltageRating and Rating are read as strings, not numbers, so no
            // numeric parsing or validation happens here.
            Int32 PowerRatingColumnIndex = reader.GetOrdinal("PowerRating");
            if (!reader.IsDBNull(PowerRatingColumnIndex))
            {
                businessEntity.PowerRating = reader.GetString(PowerRatingColumnIndex);
            }

            Int32 VoltageRatingColumnIndex = reader.GetOrdinal("VoltageRating");
            if (!reader.IsDBNull(VoltageRatingColumnIndex))
            {
                businessEntity.VoltageRating = reader.GetString(VoltageRatingColumnIndex);
            }

            Int32 RatingColumnIndex = reader.GetOrdinal("Rating");
            if (!reader.IsDBNull(RatingColumnIndex))
            {
                businessEntity.Rating = reader.GetString(RatingColumnIndex);
            }

            // OilType and FuelType each have their own NULL check, so a row may fill both, either
            // or neither.
            Int32 OilTypeColumnIndex = reader.GetOrdinal("OilType");
            if (!reader.IsDBNull(OilTypeColumnIndex))
            {
                businessEntity.OilType = reader.GetString(OilTypeColumnIndex);
            }

            Int32 FuelTypeColumnIndex = reader.GetOrdinal("FuelType");
            if (!reader.IsDBNull(FuelTypeColumnIndex))
            {
                businessEntity.FuelType = reader.GetString(FuelTypeColumnIndex);
            }

            Int32 PositionColumnIndex = reader.GetOrdinal("Position");
            if (!reader.IsDBNull(PositionColumnIndex))
            {
                businessEntity.Position = reader.GetString(PositionColumnIndex);
            }

            // The ID columns from here on use GetInt32, so they must be 32-bit integer columns,
            // unlike the 64-bit SampleID.
            Int32 ManufacturerIDColumnIndex = reader.GetOrdinal("ManufacturerID");
            if (!reader.IsDBNull(ManufacturerIDColumnIndex))
            {
                businessEntity.ManufacturerID = reader.GetInt32(ManufacturerIDColumnIndex);
            }

            // Each ...Other text column is read next to its ID column, but the two are never
            // compared. A row with both ManufacturerID and ManufacturerOther set yields an entity
            // with both set.
            Int32 ManufacturerOtherColumnIndex = reader.GetOrdinal("ManufacturerOther");
            if (!reader.IsDBNull(ManufacturerOtherColumnIndex))
            {
                businessEntity.ManufacturerOther = reader.GetString(ManufacturerOtherColumnIndex);
            }

            Int32 BrandIDColumnIndex = reader.GetOrdinal("BrandID");
            if (!reader.IsDBNull(BrandIDColumnIndex))
            {
                businessEntity.BrandID = reader.GetInt32(BrandIDColumnIndex);
            }

            Int32 BrandOtherColumnIndex = reader.GetOrdinal("BrandOther");
            if (!reader.IsDBNull(BrandOtherColumnIndex))
            {
                businessEntity.BrandOther = reader.GetString(BrandOtherColumnIndex);
            }

            Int32 GradeIDColumnIndex = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(GradeIDColumnIndex))
            {
                businessEntity.GradeID = reader.GetInt32(GradeIDColumnIndex);
            }

            Int32 GradeOtherColumnIndex = reader.GetOrdinal("GradeOther");
            if (!reader.IsDBNull(GradeOtherColumnIndex))
            {
                businessEntity.GradeOther = reader.GetString(GradeOtherColumnIndex);
            }

            // Usage, temperature, time-since and amount values go through GetDecimal, which keeps
            // the exact decimal value without floating-point rounding; the column must be
            // decimal-typed.
            Int32 EquipmentUsageColumnIndex = reader.GetOrdinal("EquipmentUsage");
            if (!reader.IsDBNull(EquipmentUsageColumnIndex))
            {
                businessEntity.EquipmentUsage = reader.GetDecimal(EquipmentUsageColumnIndex);
            }

            Int32 OilUsageColumnIndex = reader.GetOrdinal("OilUsage");
            if (!reader.IsDBNull(OilUsageColumnIndex))
            {
                businessEntity.OilUsage = reader.GetDecimal(OilUsageColumnIndex);
            }

            // No unit conversion happens here: EquipmentUsage 12.5 with UsageUnitID 3 lands in the
            // entity as exactly 12.5 and 3.
            Int32 UsageUnitIDColumnIndex = reader.GetOrdinal("UsageUnitID");
            if (!reader.IsDBNull(UsageUnitIDColumnIndex))
            {
                businessEntity.UsageUnitID = reader.GetInt32(UsageUnitIDColumnIndex);
            }

            // Temperatures are copied without any range check, so negative or extreme values pass
            // through unchanged.
            Int32 OilTemperatureColumnIndex = reader.GetOrdinal("OilTemperature");
            if (!reader.IsDBNull(OilTemperatureColumnIndex))
            {
                businessEntity.OilTemperature = reader.GetDecimal(OilTemperatureColumnIndex);
            }

            Int32 AmbientTemperatureColumnIndex = reader.GetOrdinal("AmbientTemperature");
            if (!reader.IsDBNull(AmbientTemperatureColumnIndex))
            {
                businessEntity.AmbientTemperature = reader.GetDecimal(AmbientTemperatureColumnIndex);
            }

            // The three time-since values are read separately, so a NULL TimeSinceOverhaul does
            // not stop TimeSinceOilChange or TimeSinceFilterChange from being filled.
            Int32 TimeSinceOverhaulColumnIndex = reader.GetOrdinal("TimeSinceOverhaul");
            if (!reader.IsDBNull(TimeSinceOverhaulColumnIndex))
            {
                businessEntity.TimeSinceOverhaul = reader.GetDecimal(TimeSinceOverhaulColumnIndex);
            }

            Int32 TimeSinceOilChangeColumnIndex = reader.GetOrdinal("TimeSinceOilChange");
            if (!reader.IsDBNull(TimeSinceOilChangeColumnIndex))
            {
                businessEntity.TimeSinceOilChange = reader.GetDecimal(TimeSinceOilChangeColumnIndex);
            }

            Int32 TimeSinceFilterChangeColumnIndex = reader.GetOrdinal("TimeSinceFilterChange");
            if (!reader.IsDBNull(TimeSinceFilterChangeColumnIndex))
            {
                businessEntity.TimeSinceFilterChange = reader.GetDecimal(TimeSinceFilterChangeColumnIndex);
            }

            Int32 TimeSinceUnitIDColumnIndex = reader.GetOrdinal("TimeSinceUnitID");
            if (!reader.IsDBNull(TimeSinceUnitIDColumnIndex))
            {
                businessEntity.TimeSinceUnitID = reader.GetInt32(TimeSinceUnitIDColumnIndex);
            }

            // The amount and its unit ID are checked separately. If only MakeupOilAmountUnitID is
            // NULL, the entity gets the amount but not the unit, and the reverse also holds.
            Int32 MakeupOilAmountColumnIndex = reader.GetOrdinal("MakeupOilAmount");
            if (!reader.IsDBNull(MakeupOilAmountColumnIndex))
            {
                businessEntity.MakeupOilAmount = reader.GetDecimal(MakeupOilAmountColumnIndex);
            }

            Int32 MakeupOilAmountUnitIDColumnIndex = reader.GetOrdinal("MakeupOilAmountUnitID");
            if (!reader.IsDBNull(MakeupOilAmountUnitIDColumnIndex))
            {
                businessEntity.MakeupOilAmountUnitID = reader.GetInt32(MakeupOilAmountUnitIDColumnIndex);
            }

            Int32 FilterMaintenanceColumnIndex = reader.GetOrdinal("FilterMaintenance");
            if (!reader.IsDBNull(FilterMaintenanceColumnIndex))
            {
                businessEntity.FilterMaintenance = reader.GetString(FilterMaintenanceColumnIndex);
            }

            Int32 OilMaintenanceColumnIndex = reader.GetOrdinal("OilMaintenance");
            if (!reader.IsDBNull(OilMaintenanceColumnIndex))
            {
                businessEntity.OilMaintenance = reader.GetString(OilMaintenanceColumnIndex);
            }

            // The four ClientIdentifier columns are read in order, but each is optional. A NULL
            // ClientIdentifier2 still lets ClientIdentifier3 and ClientIdentifier4 be read.
            Int32 ClientIdentifier1ColumnIndex = reader.GetOrdinal("ClientIdentifier1");
            if (!reader.IsDBNull(ClientIdentifier1ColumnIndex))
            {
                businessEntity.ClientIdentifier1 = reader.GetString(ClientIdentifier1ColumnIndex);
            }

            Int32 ClientIdentifier2ColumnIndex = reader.GetOrdinal("ClientIdentifier2");
            if (!reader.IsDBNull(ClientIdentifier2ColumnIndex))
            {
                businessEntity.ClientIdentifier2 = reader.GetString(ClientIdentifier2ColumnIndex);
            }

            Int32 ClientIdentifier3ColumnIndex = reader.GetOrdinal("ClientIdentifier3");
            if (!reader.IsDBNull(ClientIdentifier3ColumnIndex))
            {
                businessEntity.ClientIdentifier3 = reader.GetString(ClientIdentifier3ColumnIndex);
            }

            Int32 ClientIdentifier4ColumnIndex = reader.GetOrdinal("ClientIdentifier4");
            if (!reader.IsDBNull(ClientIdentifier4ColumnIndex))
            {
                businessEntity.ClientIdentifier4 = reader.GetString(ClientIdentifier4ColumnIndex);
            }

            // LandedDate is taken from GetDateTime as the provider returns it; no time-zone
            // adjustment is made here.
            Int32 LandedDateColumnIndex = reader.GetOrdinal("LandedDate");
            if (!reader.IsDBNull(LandedDateColumnIndex))
            {
                businessEntity.LandedDate = reader.GetDateTime(LandedDateColumnIndex);
            }

            Int32 WorkOrderNumberColumnIndex = reader.GetOrdinal("WorkOrderNumber");
            if (!reader.IsDBNull(WorkOrderNumberColumnIndex))
            {
                businessEntity.WorkOrderNumber = reader.GetString(WorkOrderNumberColumnIndex);
            }

            Int32 InspectionRefColumnIndex = reader.GetOrdinal("InspectionRef");
            if (!reader.IsDBNull(InspectionRefColumnIndex))
            {
                businessEntity.InspectionRef = reader.GetString(InspectionRefColumnIndex);
            }

            // EquipmentCapacity and EquipmentCapacityUnitID follow the same amount-plus-unit
            // pattern, each with its own NULL check.
            Int32 EquipmentCapacityColumnIndex = reader.GetOrdinal("EquipmentCapacity");
            if (!reader.IsDBNull(EquipmentCapacityColumnIndex))
            {
                businessEntity.EquipmentCapacity = reader.GetDecimal(EquipmentCapacityColumnIndex);
            }

            Int32 EquipmentCapacityUnitIDColumnIndex = reader.GetOrdinal("EquipmentCapacityUnitID");
            if (!reader.IsDBNull(EquipmentCapacityUnitIDColumnIndex))
            {
                businessEntity.EquipmentCapacityUnitID = reader.GetInt32(EquipmentCapacityUnitIDColumnIndex);
            }

            // Bottle and seal details are plain strings, copied verbatim.
            Int32 TypeOfBottleColumnIndex = reader.GetOrdinal("TypeOfBottle");
            if (!reader.IsDBNull(TypeOfBottleColumnIndex))
            {
                businessEntity.TypeOfBottle = reader.GetString(TypeOfBottleColumnIndex);
            }

            Int32 SealIntegrityColumnIndex = reader.GetOrdinal("SealIntegrity");
            if (!reader.IsDBNull(SealIntegrityColumnIndex))
            {
                businessEntity.SealIntegrity = reader.GetString(SealIntegrityColumnIndex);
            }

            Int32 BottleNoColumnIndex = reader.GetOrdinal("BottleNo");
            if (!reader.IsDBNull(BottleNoColumnIndex))
            {
                businessEntity.BottleNo = reader.GetString(BottleNoColumnIndex);
            }

            Int32 FilterationColumnIndex = reader.GetOrdinal("Filteration");
            if (!reader.IsDBNull(FilterationColumnIndex))
            {
                businessEntity.Filteration = reader.GetString(FilterationColumnIndex);
            }

            // Unlike the other ...ID columns, PurifierModelID and PurifierManufacturerID are read
            // with GetString, so these columns must be text-typed or the read fails.
            Int32 PurifierModelIDColumnIndex = reader.GetOrdinal("PurifierModelID");
            if (!reader.IsDBNull(PurifierModelIDColumnIndex))
            {
                businessEntity.PurifierModelID = reader.GetString(PurifierModelIDColumnIndex);
            }

            Int32 PurifierManufacturerIDColumnIndex = reader.GetOrdinal("PurifierManufacturerID");
            if (!reader.IsDBNull(PurifierManufacturerIDColumnIndex))
            {
                businessEntity.PurifierManufacturerID = reader.GetString(PurifierManufacturerIDColumnIndex);
            }

            // Field1 to Field5 are text columns copied without any interpretation.
            Int32 Field1ColumnIndex = reader.GetOrdinal("Field1");
            if (!reader.IsDBNull(Field1ColumnIndex))
            {
                businessEntity.Field1 = reader.GetString(Field1ColumnIndex);
            }

            Int32 Field2ColumnIndex = reader.GetOrdinal("Field2");
            if (!reader.IsDBNull(Field2ColumnIndex))
            {
                businessEntity.Field2 = reader.GetString(Field2ColumnIndex);
            }

            Int32 Field3ColumnIndex = reader.GetOrdinal("Field3");
            if (!reader.IsDBNull(Field3ColumnIndex))
            {
                businessEntity.Field3 = reader.GetString(Field3ColumnIndex);
            }

            Int32 Field4ColumnIndex = reader.GetOrdinal("Field4");
            if (!reader.IsDBNull(Field4ColumnIndex))
            {
                businessEntity.Field4 = reader.GetString(Field4ColumnIndex);
            }

            Int32 Field5ColumnIndex = reader.GetOrdinal("Field5");
            if (!reader.IsDBNull(Field5ColumnIndex))
            {
                businessEntity.Field5 = reader.GetString(Field5ColumnIndex);
            }

            // Flags is read as a 64-bit integer and stored whole; no bits are tested or masked
            // here.
            Int32 FlagsColumnIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsColumnIndex))
            {
                businessEntity.Flags = reader.GetInt64(FlagsColumnIndex);
            }

            // The four audit columns are read last, each with its own NULL check. NULL
            // LastUpdatedBy and LastUpdatedOn stay unset while CreatedBy and CreatedOn are still
            // filled.
            Int32 CreatedByColumnIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByColumnIndex))
            {
                businessEntity.CreatedBy = reader.GetString(CreatedByColumnIndex);
            }

            Int32 CreatedOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnColumnIndex))
            {
                businessEntity.CreatedOn = reader.GetDateTime(CreatedOnColumnIndex);
            }

            Int32 LastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByColumnIndex))
            {
                businessEntity.LastUpdatedBy = reader.GetString(LastUpdatedByColumnIndex);
            }

            Int32 LastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnColumnIndex))
            {
                businessEntity.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnColumnIndex);
            }

            // Reached only after every column has been read; if any lookup or getter threw, the
            // exception propagates and no partly filled entity is returned.
            return businessEntity;
        }
    }
}
