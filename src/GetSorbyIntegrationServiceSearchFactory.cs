/*
 * Turns one row of the search procedure's result set into a SorbyIntegrationService, column by
 * column. Each column is located by name, checked for NULL and read with a getter matching its
 * expected SQL type. A NULL therefore leaves that property at whatever the new entity holds by
 * default, rather than failing the read. The column names here must match the result set exactly.
 * The repository's search method hands this factory to the base Find together with the search
 * selection factory.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSorbyIntegrationServiceSearchFactory : IDomainObjectFactory<SorbyIntegrationService>
	{
		public SorbyIntegrationService Construct(IDataReader reader)
		{
			// A fresh entity is created on every call, so nothing is shared between rows.
			SorbyIntegrationService singleResult = new SorbyIntegrationService();
			
			 // Ordinals are resolved by name rather than by position, so column order in the
			 // result set does not matter, but a missing column makes GetOrdinal fail.
			 int index_RCount = reader.GetOrdinal("RCount");
			// RCount is read from every row together with the entity fields, as an Int32.
			if (!reader.IsDBNull(index_RCount))
				singleResult.RCount = reader.GetInt32(index_RCount);

			 
			 
			 // Typed getters do no conversion: this column must come back as bigint for GetInt64.
			 // The int, bit and datetime columns below must likewise match GetInt32, GetBoolean
			 // and GetDateTime, or the read throws an invalid cast.
			 int index_SorbyIntegrationServiceID = reader.GetOrdinal("SorbyIntegrationServiceID");
			if (!reader.IsDBNull(index_SorbyIntegrationServiceID))
				singleResult.SorbyIntegrationServiceID = reader.GetInt64(index_SorbyIntegrationServiceID);
			
			 
			 
			 // String columns use the same NULL guard, so a NULL leaves the property at its
			 // default instead of becoming an empty string.
			 int index_MessageXML = reader.GetOrdinal("MessageXML");
			if (!reader.IsDBNull(index_MessageXML))
				singleResult.MessageXML = reader.GetString(index_MessageXML);
			
			 
			 
			 int index_SourceSystemID = reader.GetOrdinal("SourceSystemID");
			if (!reader.IsDBNull(index_SourceSystemID))
				singleResult.SourceSystemID = reader.GetInt64(index_SourceSystemID);
			
			 
			 
			 int index_DestinationSystem = reader.GetOrdinal("DestinationSystem");
			if (!reader.IsDBNull(index_DestinationSystem))
				singleResult.DestinationSystem = reader.GetString(index_DestinationSystem);
			
			 
			 
			 int index_JobID = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(index_JobID))
				singleResult.JobID = reader.GetInt64(index_JobID);
			
			 
			 
			 int index_SourceJobID = reader.GetOrdinal("SourceJobID");
			if (!reader.IsDBNull(index_SourceJobID))
				singleResult.SourceJobID = reader.GetString(index_SourceJobID);
			
			 
			 
			 int index_MessageType = reader.GetOrdinal("MessageType");
			if (!reader.IsDBNull(index_MessageType))
				singleResult.MessageType = reader.GetString(index_MessageType);
			
			 
			 
			 int index_Action = reader.GetOrdinal("Action");
			if (!reader.IsDBNull(index_Action))
				singleResult.Action = reader.GetString(index_Action);
			
			 
			 
			 int index_Flags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(index_Flags))
				singleResult.Flags = reader.GetInt32(index_Flags);
			
			 
			 
			 int index_IsProcessed = reader.GetOrdinal("IsProcessed");
			if (!reader.IsDBNull(index_IsProcessed))
				singleResult.IsProcessed = reader.GetBoolean(index_IsProcessed);
			
			 
			 
			 int index_ErrorDescription = reader.GetOrdinal("ErrorDescription");
			if (!reader.IsDBNull(index_ErrorDescription))
				singleResult.ErrorDescription = reader.GetString(index_ErrorDescription);
			
			 
			 
			 int index_LocationID = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(index_LocationID))
				singleResult.LocationID = reader.GetInt32(index_LocationID);
			
			 
			 
			 int index_Active = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(index_Active))
				singleResult.Active = reader.GetBoolean(index_Active);
			
			 
			 
			 int index_ReceivedOn = reader.GetOrdinal("ReceivedOn");
			if (!reader.IsDBNull(index_ReceivedOn))
				singleResult.ReceivedOn = reader.GetDateTime(index_ReceivedOn);
			
			 
			 
			 int index_ReceivedBy = reader.GetOrdinal("ReceivedBy");
			if (!reader.IsDBNull(index_ReceivedBy))
				singleResult.ReceivedBy = reader.GetString(index_ReceivedBy);
			
			 
			 
			 int index_ProcessedOn = reader.GetOrdinal("ProcessedOn");
			if (!reader.IsDBNull(index_ProcessedOn))
				singleResult.ProcessedOn = reader.GetDateTime(index_ProcessedOn);
			
			 
			 
			 int index_ProcessedBy = reader.GetOrdinal("ProcessedBy");
			if (!reader.IsDBNull(index_ProcessedBy))
				singleResult.ProcessedBy = reader.GetString(index_ProcessedBy);
			
			 
			 
			 int index_CreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(index_CreatedOn))
				singleResult.CreatedOn = reader.GetDateTime(index_CreatedOn);
			
			 
			 
			 int index_CreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(index_CreatedBy))
				singleResult.CreatedBy = reader.GetString(index_CreatedBy);
			
			 
			 
			 int index_LastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(index_LastUpdatedOn))
				singleResult.LastUpdatedOn = reader.GetDateTime(index_LastUpdatedOn);
			
			 
			 
			 int index_LastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(index_LastUpdatedBy))
				singleResult.LastUpdatedBy = reader.GetString(index_LastUpdatedBy);
			
			 
			 
			// The reader is neither advanced nor closed here, so the caller controls iteration
			// over the rows.
			return singleResult;
		}
	}
}
