/*
 * Builds one LegacyQCSampleResult from the reader's current row, copying eight columns by name and
 * leaving the property untouched when its column is null. This method only reads the row.
 * Advancing the reader and supplying the command, such as the GetAllFromLegacyQCSampleResult
 * procedure built by its selection factory, is the caller's job.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implementation factory for GetAllFromLegacyQCSampleResult entity
    /// </summary>
    internal class GetAllFromLegacyQCSampleResultFactory : IDomainObjectFactory<LegacyQCSampleResult>
    {

        /// <summary>
        /// Column order does not matter because each ordinal is found by name. If a column is
        /// absent, GetOrdinal throws, so the procedure's result set must include all eight names
        /// read here.
        /// </summary>
        public LegacyQCSampleResult Construct(IDataReader reader)
        {
            LegacyQCSampleResult legacyQCSampleResult = new LegacyQCSampleResult();

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex)) 
            {
                legacyQCSampleResult.CreatedBy = reader.GetString(createdByIndex);
            }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex)) 
            {
                // When the column has a value, the DateTime is wrapped into the nullable property
                // type. When it is null, CreatedOn keeps the constructor's value.
                legacyQCSampleResult.CreatedOn = (DateTime?)reader.GetDateTime(createdOnIndex);
            }

            int elementSymbolIndex = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(elementSymbolIndex)) 
            {
                legacyQCSampleResult.ElementSymbol = reader.GetString(elementSymbolIndex);
            }

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex)) 
            {
                legacyQCSampleResult.Flags = reader.GetInt32(flagsIndex);
            }

            int formatedEntryIndex = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(formatedEntryIndex)) 
            {
                legacyQCSampleResult.FormatedEntry = reader.GetString(formatedEntryIndex);
            }

            int legacyQCSampleIDIndex = reader.GetOrdinal("LegacyQCSampleID");
            if (!reader.IsDBNull(legacyQCSampleIDIndex)) 
            {
                // Both ID columns are read with GetInt64, so they must hold 64-bit integers,
                // unlike Flags, which is read as a 32-bit int just above.
                legacyQCSampleResult.LegacyQCSampleID = reader.GetInt64(legacyQCSampleIDIndex);
            }

            int legacyQCSampleResultIDIndex = reader.GetOrdinal("LegacyQCSampleResultID");
            if (!reader.IsDBNull(legacyQCSampleResultIDIndex)) 
            {
                legacyQCSampleResult.LegacyQCSampleResultID = reader.GetInt64(legacyQCSampleResultIDIndex);
            }

            int unitNameIndex = reader.GetOrdinal("UnitName");
            if (!reader.IsDBNull(unitNameIndex)) 
            {
                legacyQCSampleResult.UnitName = reader.GetString(unitNameIndex);
            }

            // A new instance is built for each call, so entities from different rows share no
            // state.
            return legacyQCSampleResult;
        }
    }
}
