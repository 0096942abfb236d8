using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds an InstrumentConfiguration from the row returned when one configuration is fetched by
    /// its ID.
    /// </summary>
    internal sealed class GetInstrumentConfigurationByInstrumentConfigurationIDFactory : IDomainObjectFactory<InstrumentConfiguration>
    {
        #region IDomainObjectFactory<InstrumentConfiguration> Members

        /// <summary>
        /// Columns are found by name and DBNull values are skipped. A skipped property keeps the
        /// default of a new InstrumentConfiguration.
        /// </summary>
        public InstrumentConfiguration Construct(IDataReader reader)
        {
            InstrumentConfiguration instrumentConfiguration = new InstrumentConfiguration();

            int ordinalPosition0 = reader.GetOrdinal("InstrumentConfigurationID");
            if (!reader.IsDBNull(ordinalPosition0))
            {
                instrumentConfiguration.InstrumentConfigurationID = reader.GetInt32(ordinalPosition0);
            }

            int ordinalPosition1 = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalPosition1))
            {
                instrumentConfiguration.LocationID = reader.GetInt32(ordinalPosition1);
            }

            int ordinalPosition2 = reader.GetOrdinal("Model");
            if (!reader.IsDBNull(ordinalPosition2))
            {
                instrumentConfiguration.Model = reader.GetString(ordinalPosition2);
            }

            int ordinalPosition3 = reader.GetOrdinal("Manufacturer");
            if (!reader.IsDBNull(ordinalPosition3))
            {
                instrumentConfiguration.Manufacturer = reader.GetString(ordinalPosition3);
            }

            int ordinalPosition4 = reader.GetOrdinal("BaudRate");
            if (!reader.IsDBNull(ordinalPosition4))
            {
                instrumentConfiguration.BaudRate = reader.GetInt32(ordinalPosition4);
            }

            int ordinalPosition5 = reader.GetOrdinal("Parity");
            if (!reader.IsDBNull(ordinalPosition5))
            {
                instrumentConfiguration.Parity = reader.GetInt32(ordinalPosition5);
            }

            int ordinalPosition6 = reader.GetOrdinal("StopBits");
            if (!reader.IsDBNull(ordinalPosition6))
            {
                instrumentConfiguration.StopBits = reader.GetInt32(ordinalPosition6);
            }

            int ordinalPosition7 = reader.GetOrdinal("DataBits");
            if (!reader.IsDBNull(ordinalPosition7))
            {
                instrumentConfiguration.DataBits = reader.GetInt32(ordinalPosition7);
            }

            int ordinalPosition8 = reader.GetOrdinal("LowerWeight");
            if (!reader.IsDBNull(ordinalPosition8))
            {
                instrumentConfiguration.LowerWeight = reader.GetInt32(ordinalPosition8);
            }

            int ordinalPosition9 = reader.GetOrdinal("UpperWeight");
            if (!reader.IsDBNull(ordinalPosition9))
            {
                instrumentConfiguration.UpperWeight = reader.GetInt32(ordinalPosition9);
            }

            int ordinalPosition10 = reader.GetOrdinal("Multiplier");
            if (!reader.IsDBNull(ordinalPosition10))
            {
                instrumentConfiguration.Multiplier = reader.GetInt32(ordinalPosition10);
            }

            int ordinalPosition11 = reader.GetOrdinal("SkipBefore");
            if (!reader.IsDBNull(ordinalPosition11))
            {
                instrumentConfiguration.SkipBefore = reader.GetInt32(ordinalPosition11);
            }

            int ordinalPosition12 = reader.GetOrdinal("ChopAfter");
            if (!reader.IsDBNull(ordinalPosition12))
            {
                instrumentConfiguration.ChopAfter = reader.GetInt32(ordinalPosition12);
            }

            int ordinalPosition13 = reader.GetOrdinal("MsgSize");
            if (!reader.IsDBNull(ordinalPosition13))
            {
                instrumentConfiguration.MsgSize = reader.GetInt32(ordinalPosition13);
            }

            // GetDataImmediate, GetDataStable, ResetCommand and GetSerialNO are read as strings.
            int ordinalPosition14 = reader.GetOrdinal("GetDataImmediate");
            if (!reader.IsDBNull(ordinalPosition14))
            {
                instrumentConfiguration.GetDataImmediate = reader.GetString(ordinalPosition14);
            }

            int ordinalPosition15 = reader.GetOrdinal("GetDataStable");
            if (!reader.IsDBNull(ordinalPosition15))
            {
                instrumentConfiguration.GetDataStable = reader.GetString(ordinalPosition15);
            }

            int ordinalPosition16 = reader.GetOrdinal("ResetCommand");
            if (!reader.IsDBNull(ordinalPosition16))
            {
                instrumentConfiguration.ResetCommand = reader.GetString(ordinalPosition16);
            }

            int ordinalPosition17 = reader.GetOrdinal("GetSerialNO");
            if (!reader.IsDBNull(ordinalPosition17))
            {
                instrumentConfiguration.GetSerialNO = reader.GetString(ordinalPosition17);
            }

            int ordinalPosition18 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalPosition18))
            {
                instrumentConfiguration.Flags = reader.GetInt32(ordinalPosition18);
            }

            int ordinalPosition19 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalPosition19))
            {
                instrumentConfiguration.LastUpdatedOn = reader.GetDateTime(ordinalPosition19);
            }

            int ordinalPosition20 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalPosition20))
            {
                instrumentConfiguration.LastUpdatedBy = reader.GetString(ordinalPosition20);
            }

            int ordinalPosition21 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalPosition21))
            {
                instrumentConfiguration.CreatedOn = reader.GetDateTime(ordinalPosition21);
            }

            int ordinalPosition22 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalPosition22))
            {
                instrumentConfiguration.CreatedBy = reader.GetString(ordinalPosition22);
            }

            int ordinalPosition23 = reader.GetOrdinal("CalibrationTolerance");
            if (!reader.IsDBNull(ordinalPosition23))
            {
                // CalibrationTolerance is read with GetDecimal, so the column must be a decimal or
                // numeric type, or GetDecimal throws.
                instrumentConfiguration.CalibrationTolerance = reader.GetDecimal(ordinalPosition23);
            }
            // RunSize is read as a nullable int through GetDataValue, not through the IsDBNull
            // pattern used above.
            instrumentConfiguration.RunSize = reader.GetDataValue<System.Int32?>("RunSize");
            return instrumentConfiguration;
        }

        #endregion
    }
}
