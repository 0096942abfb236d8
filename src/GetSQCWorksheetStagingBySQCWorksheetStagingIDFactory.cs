/*
 * Maps one reader row onto a new SQCWorksheetStaging entity. It reads the same thirteen columns,
 * with the same getters, as the get-all mapping. For each column it resolves the ordinal by name
 * and skips database nulls, so null columns keep the entity's constructed values. The caller owns
 * the reader and its position: Construct reads only the current row and neither calls Read nor
 * closes the reader.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.Common;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to construct domain objects from data reader
	/// </summary>
	internal sealed class GetSQCWorksheetStagingBySQCWorksheetStagingIDFactory : IDomainObjectFactory<SQCWorksheetStaging>
	{
		/// <summary>
		/// Reads the columns strictly in the listed order. If one column is absent or has the wrong
		/// stored type, the call throws midway and the partly filled entity is never returned.
		/// </summary>
		public SQCWorksheetStaging Construct(IDataReader reader) 
		{
			SQCWorksheetStaging sQCWorksheetStaging = new SQCWorksheetStaging();
			int sQCWorksheetStagingIDOrd = reader.GetOrdinal("SQCWorksheetStagingID");                        
			if (!reader.IsDBNull(sQCWorksheetStagingIDOrd))  
			 {        
				sQCWorksheetStaging.SQCWorksheetStagingID = reader.GetInt64(sQCWorksheetStagingIDOrd);  
			 }
			int sampleIDOrd = reader.GetOrdinal("SampleID");                        
			if (!reader.IsDBNull(sampleIDOrd))  
			 {        
				// SampleID and ChartConfigurationID use GetInt64, so both columns must be
				// bigint-typed in the result set.
				sQCWorksheetStaging.SampleID = reader.GetInt64(sampleIDOrd);  
			 }
			int chartConfigurationIDOrd = reader.GetOrdinal("ChartConfigurationID");                        
			if (!reader.IsDBNull(chartConfigurationIDOrd))  
			 {        
				sQCWorksheetStaging.ChartConfigurationID = reader.GetInt64(chartConfigurationIDOrd);  
			 }
			int responseMessageOrd = reader.GetOrdinal("ResponseMessage");                        
			if (!reader.IsDBNull(responseMessageOrd))  
			 {        
				sQCWorksheetStaging.ResponseMessage = reader.GetString(responseMessageOrd);  
			 }
			int isProcessedOrd = reader.GetOrdinal("IsProcessed");                        
			if (!reader.IsDBNull(isProcessedOrd))  
			 {        
				sQCWorksheetStaging.IsProcessed = reader.GetBoolean(isProcessedOrd);  
			 }
			int processedOnOrd = reader.GetOrdinal("ProcessedOn");                        
			if (!reader.IsDBNull(processedOnOrd))  
			 {        
				// ProcessedOn is set only when the column is non-null, so an unprocessed row
				// leaves it at its constructed value.
				sQCWorksheetStaging.ProcessedOn = reader.GetDateTime(processedOnOrd);  
			 }
			int processedByOrd = reader.GetOrdinal("ProcessedBy");                        
			if (!reader.IsDBNull(processedByOrd))  
			 {        
				sQCWorksheetStaging.ProcessedBy = reader.GetString(processedByOrd);  
			 }
			int extraSettingOrd = reader.GetOrdinal("ExtraSetting");                        
			if (!reader.IsDBNull(extraSettingOrd))  
			 {        
				sQCWorksheetStaging.ExtraSetting = reader.GetString(extraSettingOrd);  
			 }
			int flagsOrd = reader.GetOrdinal("Flags");                        
			if (!reader.IsDBNull(flagsOrd))  
			 {        
				sQCWorksheetStaging.Flags = reader.GetInt32(flagsOrd);  
			 }
			int createdOnOrd = reader.GetOrdinal("CreatedOn");                        
			if (!reader.IsDBNull(createdOnOrd))  
			 {        
				sQCWorksheetStaging.CreatedOn = reader.GetDateTime(createdOnOrd);  
			 }
			int createdByOrd = reader.GetOrdinal("CreatedBy");                        
			if (!reader.IsDBNull(createdByOrd))  
			 {        
				sQCWorksheetStaging.CreatedBy = reader.GetString(createdByOrd);  
			 }
			int lastUpdatedOnOrd = reader.GetOrdinal("LastUpdatedOn");                        
			if (!reader.IsDBNull(lastUpdatedOnOrd))  
			 {        
				sQCWorksheetStaging.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrd);  
			 }
			int lastUpdatedByOrd = reader.GetOrdinal("LastUpdatedBy");                        
			if (!reader.IsDBNull(lastUpdatedByOrd))  
			 {        
				sQCWorksheetStaging.LastUpdatedBy = reader.GetString(lastUpdatedByOrd);  
			 }

			// The entity is returned even when every column was null. An all-null row therefore
			// looks like a freshly constructed entity rather than producing null or an error.
			return sQCWorksheetStaging;
        }
	} 
}
