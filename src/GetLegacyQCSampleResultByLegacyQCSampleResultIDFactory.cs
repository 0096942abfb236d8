/*
 * Maps the current reader row from GetLegacyQCSampleResultByLegacyQCSampleResultID onto a new
 * LegacyQCSampleResult. Eight columns are located by name. Each non-null column is copied with a
 * getter of matching type, and each null column leaves its property as the new object had it. The
 * reader has to be on a row already.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetLegacyQCSampleResultByLegacyQCSampleResultIDFactory : IDomainObjectFactory<LegacyQCSampleResult>
    {
        #region IDomainObjectFactory<LegacyQCSampleResult> Members

        public LegacyQCSampleResult Construct(IDataReader reader)
        {
            var legacyqcsampleresult = new LegacyQCSampleResult();

            // Lookup is by name, so the column order the procedure returns does not matter, but a
            // missing column makes GetOrdinal fail.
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
                // FormatedEntry is copied as the stored string, and no parsing or formatting
                // happens here.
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

            // This method never returns null, and a row whose columns are all null still yields an
            // object.
            return legacyqcsampleresult;
        }


        #endregion
    }
}
