/*
 * Maps one row of the search result set onto a new UnitType, reading an RCount column in addition
 * to the eight UnitType columns the other readers use. Every column is looked up by name and
 * copied only when non-null, so a null cell keeps the constructor default and a result set lacking
 * any of the nine names, RCount included, makes Construct throw from GetOrdinal.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for UnitType.
    /// </summary>
    internal class GetUnitTypeSearchFactory : IDomainObjectFactory<UnitType>
    {
        public UnitType Construct(IDataReader reader)
        {
            UnitType unitType = new UnitType();

            // RCount is read first, but lookups are by name, so its position in the result set is
            // irrelevant; it is stored on the UnitType like any other column.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
            {
                // A DBNull RCount leaves the property as the constructor set it.
                unitType.RCount = reader.GetInt32(rCountOrdinal);
            }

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

            // Returns a fresh object for each row; no instance is reused across calls.
            return unitType;
        }
    }
}
