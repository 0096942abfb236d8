using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Builds one InstrumentConfiguration from each row of a paged search result. The mapping
    /// matches the by-ID factory, plus the RCount column.
    /// </summary>
    internal class GetInstrumentConfigurationSearchFactory : IDomainObjectFactory<InstrumentConfiguration>
    {
        #region IDomainObjectFactory<InstrumentConfiguration> Members

        public InstrumentConfiguration Construct(IDataReader reader)
        {
            InstrumentConfiguration instrumentConfiguration = new InstrumentConfiguration();

            // RCount is read from every row and stored on each object. The row has to carry this
            // column or GetOrdinal throws.
            int ordinalPosition0 = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinalPosition0))
            {
                instrumentConfiguration.RCount = reader.GetInt32(ordinalPosition0);
            }

            // From here on, the ordinal numbers are one higher than in the by-ID factory because
            // RCount takes ordinal 0. Lookup is still by column name.
            int ordinalPosition1 = reader.GetOrdinal("InstrumentConfigurationID");
            if (!reader.IsDBNull(ordinalPosition1))
            {
                instrumentConfiguration.InstrumentConfigurationID = reader.GetInt32(ordinalPosition1);
            }

            int ordinalPosition2 = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalPosition2))
            {
                instrumentConfiguration.LocationID = reader.GetInt32(ordinalPosition2);
            }

            int ordinalPosition3 = reader.GetOrdinal("Model");
            if (!reader.IsDBNull(ordinalPosition3))
            {
                instrumentConfiguration.Model = reader.GetString(ordinalPosition3);
            }

            int ordinalPosition4 = reader.GetOrdinal("Manufacturer");
            if (!reader.IsDBNull(ordinalPosition4))
            {
                instrumentConfiguration.Manufacturer = reader.GetString(ordinalPosition4);
            }

            int ordinalPosition5 = reader.GetOrdinal("BaudRate");
            if (!reader.IsDBNull(ordinalPosition5))
            {
                instrumentConfiguration.BaudRate = reader.GetInt32(ordinalPosition5);
            }

            int ordinalPosition6 = reader.GetOrdinal("Parity");
            if (!reader.IsDBNull(ordinalPosition6))
            {
                instrumentConfiguration.Parity = reader.GetInt32(ordinalPosition6);
            }

            int ordinalPosition7 = reader.GetOrdinal("StopBits");
            if (!reader.IsDBNull(ordinalPosition7))
            {
                instrumentConfiguration.StopBits = reader.GetInt32(ordinalPosition7);
            }

            int ordinalPosition8 = reader.GetOrdinal("DataBits");
            if (!reader.IsDBNull(ordinalPosition8))
            {
                instrumentConfiguration.DataBits = reader.GetInt32(ordinalPosition8);
            }

            int ordinalPosition9 = reader.GetOrdinal("LowerWeight");
            if (!reader.IsDBNull(ordinalPosition9))
            {
                instrumentConfiguration.LowerWeight = reader.GetInt32(ordinalPosition9);
            }

            int ordinalPosition10 = reader.GetOrdinal("UpperWeight");
            if (!reader.IsDBNull(ordinalPosition10))
            {
                instrumentConfiguration.UpperWeight = reader.GetInt32(ordinalPosition10);
            }

            int ordinalPosition11 = reader.GetOrdinal("Multiplier");
            if (!reader.IsDBNull(ordinalPosition11))
            {
                instrumentConfiguration.Multiplier = reader.GetInt32(ordinalPosition11);
            }

            int ordinalPosition12 = reader.GetOrdinal("SkipBefore");
            if (!reader.IsDBNull(ordinalPosition12))
            {
                instrumentConfiguration.SkipBefore = reader.GetInt32(ordinalPosition12);
            }

            int ordinalPosition13 = reader.GetOrdinal("ChopAfter");
            if (!reader.IsDBNull(ordinalPosition13))
            {
                instrumentConfiguration.ChopAfter = reader.GetInt32(ordinalPosition13);
            }

            int ordinalPosition14 = reader.GetOrdinal("MsgSize");
            if (!reader.IsDBNull(ordinalPosition14))
            {
                instrumentConfiguration.MsgSize = reader.GetInt32(ordinalPosition14);
            }

            int ordinalPosition15 = reader.GetOrdinal("GetDataImmediate");
            if (!reader.IsDBNull(ordinalPosition15))
            {
                instrumentConfiguration.GetDataImmediate = reader.GetString(ordinalPosition15);
            }

            int ordinalPosition16 = reader.GetOrdinal("GetDataStable");
            if (!reader.IsDBNull(ordinalPosition16))
            {
                instrumentConfiguration.GetDataStable = reader.GetString(ordinalPosition16);
            }

            int ordinalPosition17 = reader.GetOrdinal("ResetCommand");
            if (!reader.IsDBNull(ordinalPosition17))
            {
                instrumentConfiguration.ResetCommand = reader.GetString(ordinalPosition17);
            }

            int ordinalPosition18 = reader.GetOrdinal("GetSerialNO");
            if (!reader.IsDBNull(ordinalPosition18))
            {
                instrumentConfiguration.GetSerialNO = reader.GetString(ordinalPosition18);
            }

            int ordinalPosition19 = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalPosition19))
            {
                instrumentConfiguration.Flags = reader.GetInt32(ordinalPosition19);
            }

            int ordinalPosition20 = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalPosition20))
            {
                instrumentConfiguration.LastUpdatedOn = reader.GetDateTime(ordinalPosition20);
            }

            int ordinalPosition21 = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalPosition21))
            {
                instrumentConfiguration.LastUpdatedBy = reader.GetString(ordinalPosition21);
            }

            int ordinalPosition22 = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalPosition22))
            {
                instrumentConfiguration.CreatedOn = reader.GetDateTime(ordinalPosition22);
            }

            int ordinalPosition23 = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalPosition23))
            {
                instrumentConfiguration.CreatedBy = reader.GetString(ordinalPosition23);
            }
            int ordinalPosition24 = reader.GetOrdinal("CalibrationTolerance");
            if (!reader.IsDBNull(ordinalPosition24))
            {
                // CalibrationTolerance must be a decimal column for GetDecimal to succeed.
                instrumentConfiguration.CalibrationTolerance = reader.GetDecimal(ordinalPosition24);
            }
            // A missing value leaves RunSize null.
            instrumentConfiguration.RunSize = reader.GetDataValue<System.Int32?>("RunSize");
            return instrumentConfiguration;
        }

        #endregion
    }
}
