/*
 * Builds a SQCWorksheetStaging entity from one row of a search result set. It reads the same
 * staging columns as the other mappings plus a leading RCount column. Each column is resolved by
 * name, guarded against database null and read with a getter matching its property's type. Nulls
 * are left unset. The reader must be positioned on a row beforehand, and this method does not move
 * it.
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
	internal class GetSQCWorksheetStagingSearchFactory : IDomainObjectFactory<SQCWorksheetStaging>
	{
		/// <summary>
		/// Because every column is resolved by name, the result set only has to contain these
		/// fourteen names; their order and any extra columns are ignored.
		/// </summary>
		public SQCWorksheetStaging Construct(IDataReader reader) 
		{
			SQCWorksheetStaging sQCWorksheetStaging = new SQCWorksheetStaging();
			// RCount is the one column this mapping adds to the staging columns. A search result
			// set without it makes GetOrdinal throw before any other property is set.
			int rCountOrd = reader.GetOrdinal("RCount");                        
			if (!reader.IsDBNull(rCountOrd))  
			 {        
				// RCount is read as a 32-bit integer and copied onto every entity built from this
				// result set, one row at a time.
				sQCWorksheetStaging.RCount = reader.GetInt32(rCountOrd);  
			 }
			int sQCWorksheetStagingIDOrd = reader.GetOrdinal("SQCWorksheetStagingID");                        
			if (!reader.IsDBNull(sQCWorksheetStagingIDOrd))  
			 {        
				sQCWorksheetStaging.SQCWorksheetStagingID = reader.GetInt64(sQCWorksheetStagingIDOrd);  
			 }
			int sampleIDOrd = reader.GetOrdinal("SampleID");                        
			if (!reader.IsDBNull(sampleIDOrd))  
			 {        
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
				// Flags uses GetInt32 here, matching the Int32 type the search selection factory
				// sends for its flags filter.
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

			// The entity is returned whether or not any column held data, so empty rows come back
			// as default-valued entities.
			return sQCWorksheetStaging;
        }
	}  
}
