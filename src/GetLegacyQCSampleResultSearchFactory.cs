/*
 * Maps each row of the GetLegacyQCSampleResultSearch result set onto a new LegacyQCSampleResult.
 * It reads RCount first and then the same eight columns as the by-ID factory. Every column is
 * found by name, skipped when DBNull and otherwise copied with a typed getter. The search
 * procedure therefore has to return an RCount column, or GetOrdinal fails before any other field
 * is read. The reader must already be on the row to map.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetLegacyQCSampleResultSearchFactory : IDomainObjectFactory<LegacyQCSampleResult>
    {
        #region IDomainObjectFactory<LegacyQCSampleResult> Members

        public LegacyQCSampleResult Construct(IDataReader reader)
        {
            var legacyqcsampleresult = new LegacyQCSampleResult();

            // RCount is stored on each result object, so when several rows are read, every object
            // carries the value its own row held.
            var ordinalRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinalRCount))
            {
                legacyqcsampleresult.RCount = reader.GetInt32(ordinalRCount);
            }
            var ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                legacyqcsampleresult.CreatedBy = reader.GetString(ordinalCreatedBy);
            }
            var ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                legacyqcsampleresult.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }
            var ordinalElementSymbol = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(ordinalElementSymbol))
            {
                legacyqcsampleresult.ElementSymbol = reader.GetString(ordinalElementSymbol);
            }
            var ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                legacyqcsampleresult.Flags = reader.GetInt32(ordinalFlags);
            }
            var ordinalFormatedEntry = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(ordinalFormatedEntry))
            {
                legacyqcsampleresult.FormatedEntry = reader.GetString(ordinalFormatedEntry);
            }
            var ordinalLegacyQCSampleID = reader.GetOrdinal("LegacyQCSampleID");
            if (!reader.IsDBNull(ordinalLegacyQCSampleID))
            {
                legacyqcsampleresult.LegacyQCSampleID = reader.GetInt64(ordinalLegacyQCSampleID);
            }
            var ordinalLegacyQCSampleResultID = reader.GetOrdinal("LegacyQCSampleResultID");
            if (!reader.IsDBNull(ordinalLegacyQCSampleResultID))
            {
                legacyqcsampleresult.LegacyQCSampleResultID = reader.GetInt64(ordinalLegacyQCSampleResultID);
            }
            var ordinalUnitName = reader.GetOrdinal("UnitName");
            if (!reader.IsDBNull(ordinalUnitName))
            {
                legacyqcsampleresult.UnitName = reader.GetString(ordinalUnitName);
            }

            // Null columns leave their property as the constructor set it, and the method never
            // returns null.
            return legacyqcsampleresult;
        }

        #endregion
    }
}
