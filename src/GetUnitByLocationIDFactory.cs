/*
 * Maps one result-set row to a new Unit. Construct reads nine columns by name and copies each
 * non-null one into the Unit, while a null column leaves its property as constructed. It reads no
 * UnitTypeID column, so a result set without that column maps without error and UnitTypeID keeps
 * its initial value. No state survives between calls.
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
    /// GetUnitByLocationID factory.
    /// </summary>
    internal sealed class GetUnitByLocationIDFactory : IDomainObjectFactory<global::BraveNor.LIMS.DAL.BusinessEntities.Unit>
    {
        #region IDomainObjectFactory<Unit> Members

        /// <summary>
        /// Constructs a Unit instance.
        /// </summary>
        /// <param name="reader">Representation of a data row.</param>
        /// <returns>A Unit instance.</returns>
        public global::BraveNor.LIMS.DAL.BusinessEntities.Unit Construct(IDataReader reader)
        {
            // A new Unit is built per row, and its constructor values stand in for any null
            // columns.
            global::BraveNor.LIMS.DAL.BusinessEntities.Unit unit = new global::BraveNor.LIMS.DAL.BusinessEntities.Unit();

            // A missing Active column makes GetOrdinal throw. A present but null one is skipped by
            // the guard below.
            int ordinalActive = reader.GetOrdinal("Active");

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

            // LastUpdatedOn is read before LastUpdatedBy here. The order of these blocks is free
            // because each one looks up its own ordinal by name.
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

            // UnitID is null-guarded like the rest. A row with a null ID yields a Unit whose
            // UnitID is unchanged from construction.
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

            // UnitName is the last column read. No UnitTypeID lookup follows.
            int ordinalUnitName = reader.GetOrdinal("UnitName");

            if (!reader.IsDBNull(ordinalUnitName))
            {
                unit.UnitName = reader.GetString(ordinalUnitName);
            }

            // UnitTypeID has not been touched, so code taking Units from this factory sees the
            // constructor's value there.
            return unit;
        }

        #endregion
    }
}
