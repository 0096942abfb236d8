/*
 * Turns the current row of a data reader into a SorbyIntegrationService entity, one column at a
 * time. Each column is found by name, checked for a database null, and read with a getter fixed to
 * that column's expected type. A null column is skipped, so the entity keeps the value its
 * constructor gave it. The caller owns the reader and must have moved it onto a row before calling
 * Construct. Nothing here moves or closes the reader, so the same factory can be called once per
 * row.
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
    /// the values stored in the IDataReader. This is used in all Find methods for the
    /// BusinessEntity object type.
    /// </summary>
    internal class GetAllFromSorbyIntegrationServiceFactory : IDomainObjectFactory<SorbyIntegrationService>
    {
        /// <summary>
     	/// Construct a GetAllFromSorbyIntegrationService business entity from the values stored in the IDataReader
    	/// </summary>
    	/// <returns>GetAllFromSorbyIntegrationService business entity</returns>
        public SorbyIntegrationService Construct(IDataReader reader)
        {
			// A fresh entity is made on every call, so rows read in a loop never share an
			// instance; any property whose column is null keeps the default set here.
			SorbyIntegrationService sorbyIntegrationService = new SorbyIntegrationService();

            // GetOrdinal finds the column by name, so the result set may list its columns in any
            // order. Every name used in this method must be present, or the lookup throws
            // IndexOutOfRangeException before any later column is read.
            int sorbyIntegrationServiceIDIndex = reader.GetOrdinal("SorbyIntegrationServiceID");
            // Typed getters throw on DBNull, so each read is guarded; for example, a row with a
            // null ID leaves SorbyIntegrationServiceID at its default instead of failing the whole
            // row.
            if (!reader.IsDBNull(sorbyIntegrationServiceIDIndex))
            { sorbyIntegrationService.SorbyIntegrationServiceID = reader.GetInt64(sorbyIntegrationServiceIDIndex); }

            int messageXMLIndex = reader.GetOrdinal("MessageXML");
            if (!reader.IsDBNull(messageXMLIndex))
            { sorbyIntegrationService.MessageXML = reader.GetString(messageXMLIndex); }

            // SourceSystemID, the ID and JobID are read as 64-bit integers, while Flags and
            // LocationID below use GetInt32. Typed getters do not convert, so each getter must
            // match the column's real type; reading an int column with GetInt64 raises
            // InvalidCastException.
            int sourceSystemIDIndex = reader.GetOrdinal("SourceSystemID");
            if (!reader.IsDBNull(sourceSystemIDIndex))
            { sorbyIntegrationService.SourceSystemID = reader.GetInt64(sourceSystemIDIndex); }

            int destinationSystemIndex = reader.GetOrdinal("DestinationSystem");
            if (!reader.IsDBNull(destinationSystemIndex))
            { sorbyIntegrationService.DestinationSystem = reader.GetString(destinationSystemIndex); }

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

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            { sorbyIntegrationService.Flags = reader.GetInt32(flagsIndex); }

            // IsProcessed and Active go through GetBoolean, so their result-set columns must come
            // back as boolean (bit) values, not as integers.
            int isProcessedIndex = reader.GetOrdinal("IsProcessed");
            if (!reader.IsDBNull(isProcessedIndex))
            { sorbyIntegrationService.IsProcessed = reader.GetBoolean(isProcessedIndex); }

            int errorDescriptionIndex = reader.GetOrdinal("ErrorDescription");
            if (!reader.IsDBNull(errorDescriptionIndex))
            { sorbyIntegrationService.ErrorDescription = reader.GetString(errorDescriptionIndex); }

            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            { sorbyIntegrationService.LocationID = reader.GetInt32(locationIDIndex); }

            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
            { sorbyIntegrationService.Active = reader.GetBoolean(activeIndex); }

            // The four timestamp columns are read with GetDateTime; when one is null, that
            // property is left as constructed, and the other dates are unaffected.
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

            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            { sorbyIntegrationService.LastUpdatedBy = reader.GetString(lastUpdatedByIndex); }


            // Construct never returns null: an entity comes back even when every column was null,
            // so callers cannot tell a blank row from a missing one by checking the result for
            // null.
            return sorbyIntegrationService;    
        }
    }
}
