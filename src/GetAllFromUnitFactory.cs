/*
 * Turns one result-set row into a new Unit. Construct looks up ten columns by name and tests each
 * for DBNull. It copies a value into the matching Unit property only when the column is not null,
 * so a null column leaves that property as the Unit constructor set it. The caller must position
 * the reader on a row before each call. A fresh Unit comes back every time, so no state carries
 * over from one row to the next.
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
    /// GetAllFromUnit factory.
    /// </summary> 
    internal class GetAllFromUnitFactory : IDomainObjectFactory<Unit>
    {
        #region IDomainObjectFactory<Unit> Members

        /// <summary>
        /// Constructs a Unit instance.
        /// </summary>
        /// <param name="reader">Representation of a data row.</param>
        /// <returns>A Unit instance.</returns>
        public Unit Construct(IDataReader reader)
        {
            // A new Unit is built on every call. Properties whose columns turn out null keep the
            // values this constructor gives them.
            Unit unit = new Unit();

            // GetOrdinal finds the column by name, so the procedure may return columns in any
            // order. If a column is missing, GetOrdinal throws instead of skipping the field.
            int ordinalActive = reader.GetOrdinal("Active");

            // The DBNull test comes first because typed getters such as GetBoolean do not map a
            // null column to a default value.
            if (!reader.IsDBNull(ordinalActive))
            {
                // The typed getters read the value as the stated type. Active must therefore come
                // back as a boolean column, and the other columns as strings, datetimes or 32-bit
                // integers, as read below.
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

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");

            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                unit.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");

            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                unit.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }

            // LocationID is guarded like every other column. A row with a null location still
            // produces a Unit.
            int ordinalLocationID = reader.GetOrdinal("LocationID");

            if (!reader.IsDBNull(ordinalLocationID))
            {
                unit.LocationID = reader.GetInt32(ordinalLocationID);
            }

            int ordinalUnitAbbreviation = reader.GetOrdinal("UnitAbbreviation");

            if (!reader.IsDBNull(ordinalUnitAbbreviation))
            {
                unit.UnitAbbreviation = reader.GetString(ordinalUnitAbbreviation);
            }

            // A null UnitID does not stop construction. The returned Unit simply keeps its
            // constructed UnitID.
            int ordinalUnitID = reader.GetOrdinal("UnitID");

            if (!reader.IsDBNull(ordinalUnitID))
            {
                unit.UnitID = reader.GetInt32(ordinalUnitID);
            }

            int ordinalUnitName = reader.GetOrdinal("UnitName");

            if (!reader.IsDBNull(ordinalUnitName))
            {
                unit.UnitName = reader.GetString(ordinalUnitName);
            }

            // UnitTypeID is part of this mapping, so any result set handed to this factory must
            // include that column.
            int ordinalUnitTypeID = reader.GetOrdinal("UnitTypeID");

            if (!reader.IsDBNull(ordinalUnitTypeID))
            {
                unit.UnitTypeID = reader.GetInt32(ordinalUnitTypeID);
            }

            // Each column has been read at most once, and the Unit goes back with no reference
            // kept here.
            return unit;
        }

        #endregion
    }
}
