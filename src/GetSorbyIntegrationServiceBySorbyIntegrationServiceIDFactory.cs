/*
 * Copies one data-reader row into a new SorbyIntegrationService, column by column. Each column is
 * found by name, skipped when it holds a database null, and otherwise read with a getter of a
 * fixed type. The reader must already be on a row, and it stays open and in place afterwards,
 * under the caller's control. Its column names and types match
 * GetAllFromSorbyIntegrationServiceFactory line for line, so a change to the result-set columns
 * has to be made in both.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Contains the method used to construct the required business entity from
    /// the values stored in the IDataReader. This is used in the FindOne method for the
    /// BusinessEntity object type.
    /// </summary>
    internal sealed class GetSorbyIntegrationServiceBySorbyIntegrationServiceIDFactory : IDomainObjectFactory<SorbyIntegrationService>
    {
        /// <summary>
    	/// Construct a GetSorbyIntegrationServiceBySorbyIntegrationServiceID business entity from the values stored in the IDataReader
    	/// </summary>
    	/// <returns>GetSorbyIntegrationServiceBySorbyIntegrationServiceID business entity</returns>
        public SorbyIntegrationService Construct(IDataReader reader)
        {
			// Each call builds its own instance; fields whose columns are null keep whatever this
			// constructor assigns.
			SorbyIntegrationService sorbyIntegrationService = new SorbyIntegrationService();

            // The lookup is by column name, not position, so the procedure may return extra
            // columns or reorder them. A missing name throws IndexOutOfRangeException from
            // GetOrdinal.
            int sorbyIntegrationServiceIDIndex = reader.GetOrdinal("SorbyIntegrationServiceID");
            // The null check must come before the typed read, because GetInt64 and the other
            // getters throw when the value is DBNull.
            if (!reader.IsDBNull(sorbyIntegrationServiceIDIndex))
            { sorbyIntegrationService.SorbyIntegrationServiceID = reader.GetInt64(sorbyIntegrationServiceIDIndex); }

            int messageXMLIndex = reader.GetOrdinal("MessageXML");
            if (!reader.IsDBNull(messageXMLIndex))
            { sorbyIntegrationService.MessageXML = reader.GetString(messageXMLIndex); }

            int sourceSystemIDIndex = reader.GetOrdinal("SourceSystemID");
            if (!reader.IsDBNull(sourceSystemIDIndex))
            { sorbyIntegrationService.SourceSystemID = reader.GetInt64(sourceSystemIDIndex); }

            int destinationSystemIndex = reader.GetOrdinal("DestinationSystem");
            if (!reader.IsDBNull(destinationSystemIndex))
            { sorbyIntegrationService.DestinationSystem = reader.GetString(destinationSystemIndex); }

            // JobID is read as Int64, while SourceJobID just below is read as a string, so the two
            // columns are expected to have different database types.
            int jobIDIndex = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDIndex))
            { sorbyIntegrationService.JobID = reader.GetInt64(jobIDIndex); }

            int sourceJobIDIndex = reader.GetOrdinal("SourceJobID");
            if (!reader.IsDBNull(sourceJobIDIndex))
            { sorbyIntegrationService.SourceJobID = reader.GetString(sourceJobIDIndex); }

            int messageTypeIndex = reader.GetOrdinal("MessageType");
            if (!reader.IsDBNull(messageTypeIndex))
            { sorbyIntegrationService.MessageType = reader.GetString(messageTypeIndex); }

            int actionIndex = reader.GetOrdinal("Action");
            if (!reader.IsDBNull(actionIndex))
            { sorbyIntegrationService.Action = reader.GetString(actionIndex); }

            // Flags uses GetInt32; a column declared with a different integer width would raise
            // InvalidCastException here instead of being converted.
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            { sorbyIntegrationService.Flags = reader.GetInt32(flagsIndex); }

            // GetBoolean requires a boolean-typed column; a null IsProcessed simply leaves the
            // property at its constructed value.
            int isProcessedIndex = reader.GetOrdinal("IsProcessed");
            if (!reader.IsDBNull(isProcessedIndex))
            { sorbyIntegrationService.IsProcessed = reader.GetBoolean(isProcessedIndex); }

            int errorDescriptionIndex = reader.GetOrdinal("ErrorDescription");
            if (!reader.IsDBNull(errorDescriptionIndex))
            { sorbyIntegrationService.ErrorDescription = reader.GetString(errorDescriptionIndex); }

            // LocationID is a 32-bit read, unlike the 64-bit IDs above.
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            { sorbyIntegrationService.LocationID = reader.GetInt32(locationIDIndex); }

            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
            { sorbyIntegrationService.Active = reader.GetBoolean(activeIndex); }

            // The received, processed, created and last-updated timestamps each come through
            // GetDateTime with their own null guard, so one null date does not stop the others
            // from being set.
            int receivedOnIndex = reader.GetOrdinal("ReceivedOn");
            if (!reader.IsDBNull(receivedOnIndex))
            { sorbyIntegrationService.ReceivedOn = reader.GetDateTime(receivedOnIndex); }

            int receivedByIndex = reader.GetOrdinal("ReceivedBy");
            if (!reader.IsDBNull(receivedByIndex))
            { sorbyIntegrationService.ReceivedBy = reader.GetString(receivedByIndex); }

            int processedOnIndex = reader.GetOrdinal("ProcessedOn");
            if (!reader.IsDBNull(processedOnIndex))
            { sorbyIntegrationService.ProcessedOn = reader.GetDateTime(processedOnIndex); }

            int processedByIndex = reader.GetOrdinal("ProcessedBy");
            if (!reader.IsDBNull(processedByIndex))
            { sorbyIntegrationService.ProcessedBy = reader.GetString(processedByIndex); }

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            { sorbyIntegrationService.CreatedOn = reader.GetDateTime(createdOnIndex); }

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            { sorbyIntegrationService.CreatedBy = reader.GetString(createdByIndex); }

            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            { sorbyIntegrationService.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex); }

            // LastUpdatedBy is the final column read; a new column added to the procedure's output
            // is ignored until a matching block is added here.
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            { sorbyIntegrationService.LastUpdatedBy = reader.GetString(lastUpdatedByIndex); }


            // The entity is returned even if every column was null; the result is never null.
            return sorbyIntegrationService;    
        }
    }
}
