/*
 * Turns one row returned by the ProcessManyHistoricalDataXML procedure into a HistoricalData,
 * reading every column by name. Most columns follow the same pattern: find the column's position,
 * then assign the typed value only when it is not a database null, otherwise leaving the property
 * at its initial value. The last two values go through the GetDataValue extension instead. The
 * reader must already be on a row, and Construct only reads from it.
 */
using System;
using System.Data;

using Bravenor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyHistoricalDataXMLFactory : IDomainObjectFactory<HistoricalData>
    {
        public  HistoricalData Construct(IDataReader reader)
        {
            var historicalData = new HistoricalData();
            // A column missing from the result makes GetOrdinal throw. The procedure's result set
            // must therefore include every column named here, including ActionRequired, which the
            // update command does not send.
            int ordinal = reader.GetOrdinal("HistoricalDataID");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.HistoricalDataID = reader.GetInt64(ordinal);
            }
            ordinal = reader.GetOrdinal("DivisionID");
            if(!reader.IsDBNull(ordinal))
            {
                // DivisionID is read as a 16-bit integer (smallint), matching the Int16 parameter
                // used on update. The typed getters are not required to convert from other column
                // types.
                historicalData.DivisionID = reader.GetInt16(ordinal);
            }
            ordinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.LocationID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ClientID");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.ClientID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ProductID");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.ProductID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ProductSubCategory");
            if(!reader.IsDBNull(ordinal))
            {
                // String columns such as ProductSubCategory are copied as read. A null column
                // leaves the property unassigned rather than turning it into an empty string.
                historicalData.ProductSubCategory = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("GradeID");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.GradeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("SchemeID");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.SchemeID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ElementName");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.ElementName = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("PreformedHeaderID");
            if (!reader.IsDBNull(ordinal))
            {
                // PreformedHeaderID and UnitID may be sent without a value on update, and here a
                // null column simply skips the assignment.
                historicalData.PreformedHeaderID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("UnitID");
            if (!reader.IsDBNull(ordinal))
            {
                historicalData.UnitID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("Calculation");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.Calculation = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("PrepWeight");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.PrepWeight = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("PilotType");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.PilotType = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("PilotFrequency");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.PilotFrequency = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastPilotDate");
            if (!reader.IsDBNull(ordinal))
            {
                historicalData.LastPilotDate = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("IsPilotFirstSample");
            if(!reader.IsDBNull(ordinal))
            {
                // IsPilotFirstSample and Active are read only when not null; otherwise they keep
                // the value a new HistoricalData starts with.
                historicalData.IsPilotFirstSample = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("LCL");
            if (!reader.IsDBNull(ordinal))
            {
                // The control limits are read with GetDecimal, matching the Decimal parameters
                // used on update.
                historicalData.LCL = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("LCLWarning");
            if (!reader.IsDBNull(ordinal))
            {
                historicalData.LCLWarning = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("UCL");
            if (!reader.IsDBNull(ordinal))
            {
                historicalData.UCL = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("UCLWarning");
            if (!reader.IsDBNull(ordinal))
            {
                historicalData.UCLWarning = reader.GetDecimal(ordinal);
            }
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal))
            {
                historicalData.Active = reader.GetBoolean(ordinal);
            }
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
            {
                historicalData.Flags = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.CreatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.CreatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.LastUpdatedOn = reader.GetDateTime(ordinal);
            }
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(ordinal))
            {
                historicalData.LastUpdatedBy = reader.GetString(ordinal);
            }
            ordinal = reader.GetOrdinal("TotalResult");
            if (!reader.IsDBNull(ordinal))
            {
                // TotalResult, EvaluatedResult and DepartmentID are read as 32-bit integers, like
                // the Int32 parameters the update command sends for them.
                historicalData.TotalResult = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("EvaluatedResult");
            if (!reader.IsDBNull(ordinal))
            {
                historicalData.EvaluatedResult = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("DepartmentID");
            if (!reader.IsDBNull(ordinal))
            {
                historicalData.DepartmentID = reader.GetInt32(ordinal);
            }
            ordinal = reader.GetOrdinal("ActionRequired");
            if(!reader.IsDBNull(ordinal))
            {
                // ActionRequired has no counterpart in HistoricalDataUpdateFactory, so a value
                // read here is not written back by Save.
                historicalData.ActionRequired = reader.GetString(ordinal);
            }
            // STDDEV and MeanValue are fetched by name through GetDataValue as nullable decimals,
            // instead of the ordinal and IsDBNull steps used above.
            historicalData.STDDEV = reader.GetDataValue<decimal?>("STDDEV");
            historicalData.MeanValue = reader.GetDataValue<decimal?>("MeanValue");
            return historicalData;   
        }
    }
}
