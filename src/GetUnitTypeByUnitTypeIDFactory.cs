/*
 * Maps the single row returned for a by-ID lookup onto a new UnitType, reading the same eight
 * columns, with the same null handling, as GetAllFromUnitTypeFactory. Each column is located by
 * name and assigned only if not DBNull; a missing column name throws from GetOrdinal, while a null
 * column simply leaves the property at its default from the UnitType constructor.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for UnitType.
    /// </summary>
    internal sealed class GetUnitTypeByUnitTypeIDFactory : IDomainObjectFactory<UnitType>
    {
        /// <summary>
        /// Consumes only the row the reader is positioned on; advancing the reader and deciding how
        /// many rows to read is up to the caller.
        /// </summary>
        public UnitType Construct(IDataReader reader)
        {
            UnitType unitType = new UnitType();

            int unitTypeIDOrdinal = reader.GetOrdinal("UnitTypeID");
            if (!reader.IsDBNull(unitTypeIDOrdinal))
            {
                unitType.UnitTypeID = reader.GetInt32(unitTypeIDOrdinal);
            }

            int unitTypeNameOrdinal = reader.GetOrdinal("UnitTypeName");
            if (!reader.IsDBNull(unitTypeNameOrdinal))
            {
                unitType.UnitTypeName = reader.GetString(unitTypeNameOrdinal);
            }

            int unitTypeDescriptionOrdinal = reader.GetOrdinal("UnitTypeDescription");
            if (!reader.IsDBNull(unitTypeDescriptionOrdinal))
            {
                unitType.UnitTypeDescription = reader.GetString(unitTypeDescriptionOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                // GetDateTime needs a date/time column; the DBNull check before it is what keeps a
                // null date from throwing here.
                unitType.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                unitType.CreatedBy = reader.GetString(createdByOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                unitType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                unitType.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                // Flags is read as a 32-bit integer, matching the Int32 type the insert and search
                // factories send for flags.
                unitType.Flags = reader.GetInt32(flagsOrdinal);
            }

            return unitType;
        }
    }
}
