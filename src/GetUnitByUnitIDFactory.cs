/*
 * Maps one result-set row to a new Unit. Construct looks up each of ten columns by name, tests it
 * for DBNull, and only then reads it with the matching typed getter. A null column therefore
 * leaves its property at the constructed value. Unlike the by-location Unit factory it also reads
 * UnitTypeID, which must then be present in the result set. Each call is independent, and the
 * caller positions the reader.
 */
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;


namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetUnitByUnitID factory.
    /// </summary>
    internal sealed class GetUnitByUnitIDFactory : IDomainObjectFactory<global::BraveNor.LIMS.DAL.BusinessEntities.Unit>
    {
        #region IDomainObjectFactory<Unit> Members

        /// <summary>
        /// Constructs a Unit instance.
        /// </summary>
        /// <param name="reader">Representation of a data row.</param>
        /// <returns>A Unit instance.</returns>
        public global::BraveNor.LIMS.DAL.BusinessEntities.Unit Construct(IDataReader reader)
        {
            // A fresh Unit per call means no value can leak from an earlier row.
            global::BraveNor.LIMS.DAL.BusinessEntities.Unit unit = new global::BraveNor.LIMS.DAL.BusinessEntities.Unit();

            // Looking columns up by name lets the procedure return them in any order. Every column
            // read below must exist, or GetOrdinal throws.
            int ordinalActive = reader.GetOrdinal("Active");

            // The guard comes first because a typed getter does not turn DBNull into a default
            // value.
            if (!reader.IsDBNull(ordinalActive))
            {
                unit.Active = reader.GetBoolean(ordinalActive);
            }

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");

            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                unit.CreatedBy = reader.GetString(ordinalCreatedBy);
            }

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");

            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                unit.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                unit.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                unit.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            int ordinalLocationID = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(ordinalLocationID))
            {
                unit.LocationID = reader.GetInt32(ordinalLocationID);
            }

            int ordinalUnitID = reader.GetOrdinal("UnitID");

            if (!reader.IsDBNull(ordinalUnitID))
            {
                unit.UnitID = reader.GetInt32(ordinalUnitID);
            }

            int ordinalUnitAbbreviation = reader.GetOrdinal("UnitAbbreviation");

            if (!reader.IsDBNull(ordinalUnitAbbreviation))
            {
                unit.UnitAbbreviation = reader.GetString(ordinalUnitAbbreviation);
            }

            int ordinalUnitName = reader.GetOrdinal("UnitName");

            if (!reader.IsDBNull(ordinalUnitName))
            {
                unit.UnitName = reader.GetString(ordinalUnitName);
            }

            // Of the three Unit row factories, only this one and the all-units one read
            // UnitTypeID.
            int ordinalUnitTypeID = reader.GetOrdinal("UnitTypeID");

            if (!reader.IsDBNull(ordinalUnitTypeID))
            {
                unit.UnitTypeID = reader.GetInt32(ordinalUnitTypeID);
            }

            // The Unit is returned with every non-null column copied in.
            return unit;
        }

        #endregion
    }
}
