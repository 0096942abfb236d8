/*
 * Turns the row a data reader is currently on into a UnitType for the all-rows query, copying
 * eight named columns into the matching properties. Each column is found by name and copied only
 * when it is not DBNull, so a null column leaves that property at whatever new UnitType() gave it,
 * and a result set lacking any of the eight names makes Construct throw.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for UnitType.
    /// </summary>
    internal class GetAllFromUnitTypeFactory : IDomainObjectFactory<UnitType>
    {
        /// <summary>
        /// Reads only the current row and never calls Read, so the caller must advance the reader
        /// and call this once per row.
        /// </summary>
        public UnitType Construct(IDataReader reader)
        {
            UnitType unitType = new UnitType();

            // Ordinals are looked up by name on every call, so column order in the result set does
            // not matter.
            int unitTypeIDOrdinal = reader.GetOrdinal("UnitTypeID");
            if (!reader.IsDBNull(unitTypeIDOrdinal))
            {
                // GetInt32 is a typed getter: the column must already hold an integer type, as it
                // is not converted.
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
                unitType.Flags = reader.GetInt32(flagsOrdinal);
            }

            return unitType;
        }
    }
}
