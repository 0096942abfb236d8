/*
 * Builds one InstrumentConfiguration entity from the current row of an IDataReader, and the
 * repository passes it as the row factory to Find for the GetAllFromInstrumentConfiguration call.
 * Each column is looked up by name and tested for DBNull before it is read with the typed getter
 * that matches its property. A NULL column therefore leaves that property at the value the new
 * entity starts with. The method reads only the current row and never advances the reader.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so one instance can build any number of rows.
    /// </summary>
    internal class GetAllFromInstrumentConfigurationFactory : IDomainObjectFactory<InstrumentConfiguration>
    {

        /// <summary>
        /// Columns are found by name, so the result set may list them in any order and extra
        /// columns are ignored. Every name used here must be present, because GetOrdinal throws
        /// IndexOutOfRangeException for a missing one.
        /// </summary>
        public InstrumentConfiguration Construct(IDataReader reader)
        {
            // Starting from a fresh entity is what makes NULL columns visible to callers: any
            // property not assigned below keeps its constructor default.
            InstrumentConfiguration resultEntity = new InstrumentConfiguration();

           	
	 		
            // Even the key column is NULL-checked; if it is NULL, the entity's ID stays at its
            // default instead of the read throwing.
            int InstrumentConfigurationIDIndex = reader.GetOrdinal("InstrumentConfigurationID");
           	if (!reader.IsDBNull(InstrumentConfigurationIDIndex))
				resultEntity.InstrumentConfigurationID = reader.GetInt32(InstrumentConfigurationIDIndex);
	
 
	 		
            int LocationIDIndex = reader.GetOrdinal("LocationID");
           	if (!reader.IsDBNull(LocationIDIndex))
				resultEntity.LocationID = reader.GetInt32(LocationIDIndex);
	
 
	 		
            int ModelIndex = reader.GetOrdinal("Model");
           	if (!reader.IsDBNull(ModelIndex))
				resultEntity.Model = reader.GetString(ModelIndex);
	
 
	 		
            int ManufacturerIndex = reader.GetOrdinal("Manufacturer");
           	if (!reader.IsDBNull(ManufacturerIndex))
				resultEntity.Manufacturer = reader.GetString(ManufacturerIndex);
	
 
	 		
            // Integer columns are read with GetInt32, which throws InvalidCastException if the
            // provider returns some other type for the column, such as a bigint.
            int BaudRateIndex = reader.GetOrdinal("BaudRate");
           	if (!reader.IsDBNull(BaudRateIndex))
				resultEntity.BaudRate = reader.GetInt32(BaudRateIndex);
	
 
	 		
            int ParityIndex = reader.GetOrdinal("Parity");
           	if (!reader.IsDBNull(ParityIndex))
				resultEntity.Parity = reader.GetInt32(ParityIndex);
	
 
	 		
            int StopBitsIndex = reader.GetOrdinal("StopBits");
           	if (!reader.IsDBNull(StopBitsIndex))
				resultEntity.StopBits = reader.GetInt32(StopBitsIndex);
	
 
	 		
            int DataBitsIndex = reader.GetOrdinal("DataBits");
           	if (!reader.IsDBNull(DataBitsIndex))
				resultEntity.DataBits = reader.GetInt32(DataBitsIndex);
	
 
	 		
            int LowerWeightIndex = reader.GetOrdinal("LowerWeight");
           	if (!reader.IsDBNull(LowerWeightIndex))
				resultEntity.LowerWeight = reader.GetInt32(LowerWeightIndex);
	
 
	 		
            int UpperWeightIndex = reader.GetOrdinal("UpperWeight");
           	if (!reader.IsDBNull(UpperWeightIndex))
				resultEntity.UpperWeight = reader.GetInt32(UpperWeightIndex);
	
 
	 		
            int MultiplierIndex = reader.GetOrdinal("Multiplier");
           	if (!reader.IsDBNull(MultiplierIndex))
				resultEntity.Multiplier = reader.GetInt32(MultiplierIndex);
	
 
	 		
            int SkipBeforeIndex = reader.GetOrdinal("SkipBefore");
           	if (!reader.IsDBNull(SkipBeforeIndex))
				resultEntity.SkipBefore = reader.GetInt32(SkipBeforeIndex);
	
 
	 		
            int ChopAfterIndex = reader.GetOrdinal("ChopAfter");
           	if (!reader.IsDBNull(ChopAfterIndex))
				resultEntity.ChopAfter = reader.GetInt32(ChopAfterIndex);
	
 
	 		
            int MsgSizeIndex = reader.GetOrdinal("MsgSize");
           	if (!reader.IsDBNull(MsgSizeIndex))
				resultEntity.MsgSize = reader.GetInt32(MsgSizeIndex);
	
 
	 		
            // These columns are read as strings. NULL leaves the property unassigned rather than
            // setting it to an empty string.
            int GetDataImmediateIndex = reader.GetOrdinal("GetDataImmediate");
           	if (!reader.IsDBNull(GetDataImmediateIndex))
				resultEntity.GetDataImmediate = reader.GetString(GetDataImmediateIndex);
	
 
	 		
            int GetDataStableIndex = reader.GetOrdinal("GetDataStable");
           	if (!reader.IsDBNull(GetDataStableIndex))
				resultEntity.GetDataStable = reader.GetString(GetDataStableIndex);
	
 
	 		
            int ResetCommandIndex = reader.GetOrdinal("ResetCommand");
           	if (!reader.IsDBNull(ResetCommandIndex))
				resultEntity.ResetCommand = reader.GetString(ResetCommandIndex);
	
 
	 		
            int GetSerialNOIndex = reader.GetOrdinal("GetSerialNO");
           	if (!reader.IsDBNull(GetSerialNOIndex))
				resultEntity.GetSerialNO = reader.GetString(GetSerialNOIndex);
	
 
	 		
            int FlagsIndex = reader.GetOrdinal("Flags");
           	if (!reader.IsDBNull(FlagsIndex))
				resultEntity.Flags = reader.GetInt32(FlagsIndex);
	
 
	 		
            // Date columns use GetDateTime; a NULL value leaves the property at its default.
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
           	if (!reader.IsDBNull(LastUpdatedOnIndex))
				resultEntity.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
	
 
	 		
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
           	if (!reader.IsDBNull(LastUpdatedByIndex))
				resultEntity.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
	
 
	 		
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
           	if (!reader.IsDBNull(CreatedOnIndex))
				resultEntity.CreatedOn = reader.GetDateTime(CreatedOnIndex);
	
 
	 		
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
           	if (!reader.IsDBNull(CreatedByIndex))
				resultEntity.CreatedBy = reader.GetString(CreatedByIndex);
	
 
	 		
            // This is the only column read with GetDecimal, which matches the Decimal type the
            // insert factory binds for it.
            int CalibrationToleranceIndex = reader.GetOrdinal("CalibrationTolerance");
           	if (!reader.IsDBNull(CalibrationToleranceIndex))
				resultEntity.CalibrationTolerance = reader.GetDecimal(CalibrationToleranceIndex);
	
 	
			
            // RunSize is not read with the GetOrdinal/IsDBNull pattern above but through the
            // GetDataValue<int?> helper. Its handling of NULL or of a missing column is whatever
            // that helper does.
            resultEntity.RunSize = reader.GetDataValue<int?>("RunSize");
	
			return resultEntity;
        }
    }
}
