/*
 * Turns one row of an instrument configuration search result into an InstrumentConfiguration. It
 * uses the same name-based, null-skipping column copy as
 * GetInstrumentConfigurationByInstrumentConfigurationIDFactory, plus one extra column, RCount,
 * read first. Construct looks up each column's ordinal and assigns the value only when the column
 * is not DB null. It returns a new object per call without moving or closing the reader. Every
 * column read through GetOrdinal must be in the search result set, RCount included, or the lookup
 * fails. RunSize again comes through GetDataValue instead of the explicit check.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Unlike the by-ID factory this class is not sealed; it keeps no fields, so separate calls
    /// share nothing.
    /// </summary>
    internal class GetInstrumentConfigurationSearchFactory : IDomainObjectFactory<InstrumentConfiguration>
    {
        #region IDomainObjectFactory<InstrumentConfiguration> Members

        /// <summary>
        /// Called once per row by whoever iterates the reader; the returned object carries RCount
        /// alongside the configuration fields.
        /// </summary>
        public InstrumentConfiguration Construct(IDataReader reader)
        {
            InstrumentConfiguration instrumentConfiguration = new InstrumentConfiguration();

            // RCount is the one column the by-ID factory does not read. A row without it cannot be
            // built here, and a null RCount leaves the property as the constructor set it.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
            {
                instrumentConfiguration.RCount = reader.GetInt32(rCountOrdinal);
            }

            // From here down, the column list and the getter used for each column match the by-ID
            // factory one for one. A change to the column set or its types in one factory has its
            // twin in the other.
            int instrumentConfigurationIDOrdinal = reader.GetOrdinal("InstrumentConfigurationID");
            if (!reader.IsDBNull(instrumentConfigurationIDOrdinal))
            {
                instrumentConfiguration.InstrumentConfigurationID = reader.GetInt32(instrumentConfigurationIDOrdinal);
            }

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
            {
                instrumentConfiguration.LocationID = reader.GetInt32(locationIDOrdinal);
            }

            int modelOrdinal = reader.GetOrdinal("Model");
            if (!reader.IsDBNull(modelOrdinal))
            {
                instrumentConfiguration.Model = reader.GetString(modelOrdinal);
            }

            int manufacturerOrdinal = reader.GetOrdinal("Manufacturer");
            if (!reader.IsDBNull(manufacturerOrdinal))
            {
                instrumentConfiguration.Manufacturer = reader.GetString(manufacturerOrdinal);
            }

            int baudRateOrdinal = reader.GetOrdinal("BaudRate");
            if (!reader.IsDBNull(baudRateOrdinal))
            {
                // BaudRate, Parity, StopBits and DataBits are all read as 32-bit integers, so the
                // search result must return them as int columns.
                instrumentConfiguration.BaudRate = reader.GetInt32(baudRateOrdinal);
            }

            int parityOrdinal = reader.GetOrdinal("Parity");
            if (!reader.IsDBNull(parityOrdinal))
            {
                instrumentConfiguration.Parity = reader.GetInt32(parityOrdinal);
            }

            int stopBitsOrdinal = reader.GetOrdinal("StopBits");
            if (!reader.IsDBNull(stopBitsOrdinal))
            {
                instrumentConfiguration.StopBits = reader.GetInt32(stopBitsOrdinal);
            }

            int dataBitsOrdinal = reader.GetOrdinal("DataBits");
            if (!reader.IsDBNull(dataBitsOrdinal))
            {
                instrumentConfiguration.DataBits = reader.GetInt32(dataBitsOrdinal);
            }

            int lowerWeightOrdinal = reader.GetOrdinal("LowerWeight");
            if (!reader.IsDBNull(lowerWeightOrdinal))
            {
                instrumentConfiguration.LowerWeight = reader.GetInt32(lowerWeightOrdinal);
            }

            int upperWeightOrdinal = reader.GetOrdinal("UpperWeight");
            if (!reader.IsDBNull(upperWeightOrdinal))
            {
                instrumentConfiguration.UpperWeight = reader.GetInt32(upperWeightOrdinal);
            }

            int multiplierOrdinal = reader.GetOrdinal("Multiplier");
            if (!reader.IsDBNull(multiplierOrdinal))
            {
                instrumentConfiguration.Multiplier = reader.GetInt32(multiplierOrdinal);
            }

            int skipBeforeOrdinal = reader.GetOrdinal("SkipBefore");
            if (!reader.IsDBNull(skipBeforeOrdinal))
            {
                instrumentConfiguration.SkipBefore = reader.GetInt32(skipBeforeOrdinal);
            }

            int chopAfterOrdinal = reader.GetOrdinal("ChopAfter");
            if (!reader.IsDBNull(chopAfterOrdinal))
            {
                instrumentConfiguration.ChopAfter = reader.GetInt32(chopAfterOrdinal);
            }

            int msgSizeOrdinal = reader.GetOrdinal("MsgSize");
            if (!reader.IsDBNull(msgSizeOrdinal))
            {
                instrumentConfiguration.MsgSize = reader.GetInt32(msgSizeOrdinal);
            }

            int getDataImmediateOrdinal = reader.GetOrdinal("GetDataImmediate");
            if (!reader.IsDBNull(getDataImmediateOrdinal))
            {
                instrumentConfiguration.GetDataImmediate = reader.GetString(getDataImmediateOrdinal);
            }

            int getDataStableOrdinal = reader.GetOrdinal("GetDataStable");
            if (!reader.IsDBNull(getDataStableOrdinal))
            {
                instrumentConfiguration.GetDataStable = reader.GetString(getDataStableOrdinal);
            }

            int resetCommandOrdinal = reader.GetOrdinal("ResetCommand");
            if (!reader.IsDBNull(resetCommandOrdinal))
            {
                instrumentConfiguration.ResetCommand = reader.GetString(resetCommandOrdinal);
            }

            int getSerialNOOrdinal = reader.GetOrdinal("GetSerialNO");
            if (!reader.IsDBNull(getSerialNOOrdinal))
            {
                instrumentConfiguration.GetSerialNO = reader.GetString(getSerialNOOrdinal);
            }

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
            {
                // Flags is read as a plain integer and copied as is; no bit is examined here.
                instrumentConfiguration.Flags = reader.GetInt32(flagsOrdinal);
            }

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
                // Audit dates come through GetDateTime and are copied only when present.
                instrumentConfiguration.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
            {
                instrumentConfiguration.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
            {
                instrumentConfiguration.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
            {
                instrumentConfiguration.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int calibrationToleranceOrdinal = reader.GetOrdinal("CalibrationTolerance");
            if (!reader.IsDBNull(calibrationToleranceOrdinal))
            {
                // Decimal read for the tolerance; the search parameter of the same name is also
                // typed Decimal in GetInstrumentConfigurationSearchSelectionFactory.
                instrumentConfiguration.CalibrationTolerance = reader.GetDecimal(calibrationToleranceOrdinal);
            }
            // Nullable int requested by column name through GetDataValue, bypassing the ordinal
            // and IsDBNull steps used for every other column.
            instrumentConfiguration.RunSize = reader.GetDataValue<System.Int32?>("RunSize");
            // Returns the populated object; columns that were null leave their properties
            // untouched.
            return instrumentConfiguration;
        }

        #endregion
    }
}
