/*
 * Maps one data-reader row into a StandardRevisionToAccreditationBody. It reads the same eleven
 * columns, with the same getters and NULL skipping, as
 * GetAllFromStandardRevisionToAccreditationBodyFactory, and the search factory repeats them too. A
 * change to the entity's columns therefore has to be made in all three. Columns are resolved by
 * name, and a NULL column leaves the entity's starting value in place.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Sealed and stateless; Construct reads only the row the reader is currently on.
    /// </summary>
    internal sealed class GetStandardRevisionToAccreditationBodyByStandardRevisionToAccreditationBodyIDFactory : IDomainObjectFactory<StandardRevisionToAccreditationBody>
    {
        /// <summary>
        /// GetOrdinal throws if a named column is absent, so the result set must include all eleven
        /// columns even when only one row is expected.
        /// </summary>
        public StandardRevisionToAccreditationBody Construct(IDataReader reader)
        {
            StandardRevisionToAccreditationBody StandardRevisionToAccreditationBodyObj = new StandardRevisionToAccreditationBody();
            int iStandardRevisionToAccreditationBodyIDOrdinal =
                reader.GetOrdinal("StandardRevisionToAccreditationBodyID");
            // A NULL key column is not read at all, since GetInt32 cannot read a NULL. The entity
            // then keeps its constructor value, for example 0 if the property is a plain int.
            if (!reader.IsDBNull(iStandardRevisionToAccreditationBodyIDOrdinal))
            {
                StandardRevisionToAccreditationBodyObj.StandardRevisionToAccreditationBodyID = Convert.ToInt32(reader.GetInt32(iStandardRevisionToAccreditationBodyIDOrdinal));
            }
            int iSchemeToStandardRevisionIDOrdinal =
                reader.GetOrdinal("SchemeToStandardRevisionID");
            if (!reader.IsDBNull(iSchemeToStandardRevisionIDOrdinal))
            {
                StandardRevisionToAccreditationBodyObj.SchemeToStandardRevisionID = Convert.ToInt32(reader.GetInt32(iSchemeToStandardRevisionIDOrdinal));
            }
            int iAccreditationBodyIDOrdinal =
                reader.GetOrdinal("AccreditationBodyID");
            if (!reader.IsDBNull(iAccreditationBodyIDOrdinal))
            {
                StandardRevisionToAccreditationBodyObj.AccreditationBodyID = Convert.ToInt32(reader.GetInt32(iAccreditationBodyIDOrdinal));
            }
            int iDivisionIDOrdinal =
                reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(iDivisionIDOrdinal))
            {
                // Convert.ToInt16 wraps a value that GetInt16 has already returned as a short. The
                // column itself must be a 16-bit integer for GetInt16 to succeed.
                StandardRevisionToAccreditationBodyObj.DivisionID = Convert.ToInt16(reader.GetInt16(iDivisionIDOrdinal));
            }
            int iLocationIDOrdinal =
                reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(iLocationIDOrdinal))
            {
                StandardRevisionToAccreditationBodyObj.LocationID = Convert.ToInt32(reader.GetInt32(iLocationIDOrdinal));
            }
            int iMinReportThresholdOrdinal =
                reader.GetOrdinal("MinReportThreshold");
            if (!reader.IsDBNull(iMinReportThresholdOrdinal))
            {
                // The threshold is copied as a decimal with its stored precision; no rounding
                // happens here.
                StandardRevisionToAccreditationBodyObj.MinReportThreshold = Convert.ToDecimal(reader.GetDecimal(iMinReportThresholdOrdinal));
            }
            int iFlagsOrdinal =
                reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(iFlagsOrdinal))
            {
                StandardRevisionToAccreditationBodyObj.Flags = Convert.ToInt32(reader.GetInt32(iFlagsOrdinal));
            }
            int iCreatedOnOrdinal =
                reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(iCreatedOnOrdinal))
            {
                // Convert.ToDateTime applied to a DateTime returns it unchanged, so no time-zone
                // conversion is applied.
                StandardRevisionToAccreditationBodyObj.CreatedOn = Convert.ToDateTime(reader.GetDateTime(iCreatedOnOrdinal));
            }
            int iCreatedByOrdinal =
                reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(iCreatedByOrdinal))
            {
                StandardRevisionToAccreditationBodyObj.CreatedBy = Convert.ToString(reader.GetString(iCreatedByOrdinal));
            }
            int iLastUpdatedOnOrdinal =
                reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(iLastUpdatedOnOrdinal))
            {
                StandardRevisionToAccreditationBodyObj.LastUpdatedOn = Convert.ToDateTime(reader.GetDateTime(iLastUpdatedOnOrdinal));
            }
            int iLastUpdatedByOrdinal =
                reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(iLastUpdatedByOrdinal))
            {
                // GetString requires the column to hold character data; a numeric column here
                // would fail the read.
                StandardRevisionToAccreditationBodyObj.LastUpdatedBy = Convert.ToString(reader.GetString(iLastUpdatedByOrdinal));
            }
            // Returns a single entity; reading further rows is up to the caller.
            return StandardRevisionToAccreditationBodyObj;
        }
    }
}
