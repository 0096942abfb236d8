/*
 * Maps one row returned by the bulk XML procedure onto a SQCWorksheetStaging entity. It reads the
 * thirteen standard staging columns plus ActionRequired. Each column is located by name, skipped
 * when it holds a database null and otherwise read with a typed getter. The reader stays on its
 * current row, so the caller drives iteration and calls Construct once per row.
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
	internal class ProcessManySQCWorksheetStagingXMLFactory : IDomainObjectFactory<SQCWorksheetStaging>
	{
		/// <summary>
		/// All fourteen names must exist in the result set, or GetOrdinal throws and no entity is
		/// returned for that row.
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
				// IsProcessed must come back as a bit column for GetBoolean to succeed.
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
				sQCWorksheetStaging.Flags = reader.GetInt32(flagsOrd);  
			 }
			int createdOnOrd = reader.GetOrdinal("CreatedOn");                        
			if (!reader.IsDBNull(createdOnOrd))  
			 {        
				// The audit timestamps are read with GetDateTime and left unset when null, so a
				// row that has never been updated keeps the constructed LastUpdatedOn.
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
			// ActionRequired is the column that sets this mapping apart from the other staging
			// mappings. It is read as text, so a non-string column type here throws.
			int actionRequiredOrd = reader.GetOrdinal("ActionRequired");                        
			if (!reader.IsDBNull(actionRequiredOrd))  
			 {        
				sQCWorksheetStaging.ActionRequired = reader.GetString(actionRequiredOrd);  
			 }

			// One entity is returned per row. How many rows the procedure yields for a given XML
			// input is decided by the procedure, not here.
			return sQCWorksheetStaging;
        }
	}  
}
