/*
 * Turns the current row returned by the ProcessManySorbyFlexIntegrationXML procedure into a new
 * SorbyFlexIntegration entity. It reads the twenty columns the other SorbyFlexIntegration readers
 * read plus ActionRequired, each found by name, skipped when null and read with a typed getter.
 * Because ActionRequired is required, the reader only fits result sets that carry that column. The
 * caller advances the reader; Construct reads a single row and keeps no state.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.DataAccess.Generic;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// An implementation of the <see cref="IDomainObjectFactory{SorbyFlexIntegration}"/> interface
    /// pertaining to the specific data access requirements for the 
    /// <see cref="SorbyFlexIntegration"/> domain object.
    /// </summary>
    internal class ProcessManySorbyFlexIntegrationXMLFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration>
    {

		#region IDomainObjectFactory<SorbyFlexIntegration> Members

		/// <summary>
		/// Called once per row; the instance has no fields, so reuse across rows is fine.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration Construct(IDataReader reader)
		{
            // A new entity per row keeps objects returned for different rows separate.
            BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration sorbyFlexIntegration = new BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration();

            // A column missing from the result makes GetOrdinal throw for every row, whether or
            // not its value is null.
            int sorbyFlexIntegrationIDColumnIndex = reader.GetOrdinal("SorbyFlexIntegrationID");
            // IsDBNull has to run before the typed getter, which cannot return a database null.
            if(!reader.IsDBNull(sorbyFlexIntegrationIDColumnIndex))
			    sorbyFlexIntegration.SorbyFlexIntegrationID = reader.GetInt64(sorbyFlexIntegrationIDColumnIndex);

            int locationIDColumnIndex = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(locationIDColumnIndex))
			    sorbyFlexIntegration.LocationID = reader.GetInt32(locationIDColumnIndex);

            int sourceSystemIDColumnIndex = reader.GetOrdinal("SourceSystemID");
            if(!reader.IsDBNull(sourceSystemIDColumnIndex))
			    sorbyFlexIntegration.SourceSystemID = reader.GetInt64(sourceSystemIDColumnIndex);

            int object_TypeColumnIndex = reader.GetOrdinal("Object_Type");
            if(!reader.IsDBNull(object_TypeColumnIndex))
			    sorbyFlexIntegration.Object_Type = reader.GetString(object_TypeColumnIndex);

            int object_ActionColumnIndex = reader.GetOrdinal("Object_Action");
            if(!reader.IsDBNull(object_ActionColumnIndex))
			    sorbyFlexIntegration.Object_Action = reader.GetString(object_ActionColumnIndex);

            int object_KeyColumnIndex = reader.GetOrdinal("Object_Key");
            if(!reader.IsDBNull(object_KeyColumnIndex))
			    sorbyFlexIntegration.Object_Key = reader.GetString(object_KeyColumnIndex);

            int destinationSystemColumnIndex = reader.GetOrdinal("DestinationSystem");
            if(!reader.IsDBNull(destinationSystemColumnIndex))
			    sorbyFlexIntegration.DestinationSystem = reader.GetString(destinationSystemColumnIndex);

            int messageTypeColumnIndex = reader.GetOrdinal("MessageType");
            if(!reader.IsDBNull(messageTypeColumnIndex))
			    sorbyFlexIntegration.MessageType = reader.GetString(messageTypeColumnIndex);

            // Stored types must suit the getters: GetBoolean for IsIntegrated, GetInt64 for the
            // 64-bit IDs, GetInt32 for LocationID, Flags and RetryCounter, and GetDateTime for the
            // three dates.
            int isIntegratedColumnIndex = reader.GetOrdinal("IsIntegrated");
            if(!reader.IsDBNull(isIntegratedColumnIndex))
			    sorbyFlexIntegration.IsIntegrated = reader.GetBoolean(isIntegratedColumnIndex);

            int recordIDColumnIndex = reader.GetOrdinal("RecordID");
            if(!reader.IsDBNull(recordIDColumnIndex))
			    sorbyFlexIntegration.RecordID = reader.GetInt64(recordIDColumnIndex);

            int flagsColumnIndex = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsColumnIndex))
			    sorbyFlexIntegration.Flags = reader.GetInt32(flagsColumnIndex);

            int objectXMLColumnIndex = reader.GetOrdinal("ObjectXML");
            if(!reader.IsDBNull(objectXMLColumnIndex))
			    sorbyFlexIntegration.ObjectXML = reader.GetString(objectXMLColumnIndex);

            int responseMessageColumnIndex = reader.GetOrdinal("ResponseMessage");
            if(!reader.IsDBNull(responseMessageColumnIndex))
			    sorbyFlexIntegration.ResponseMessage = reader.GetString(responseMessageColumnIndex);

            int processedOnColumnIndex = reader.GetOrdinal("ProcessedOn");
            if(!reader.IsDBNull(processedOnColumnIndex))
			    sorbyFlexIntegration.ProcessedOn = reader.GetDateTime(processedOnColumnIndex);

            int processedByColumnIndex = reader.GetOrdinal("ProcessedBy");
            if(!reader.IsDBNull(processedByColumnIndex))
			    sorbyFlexIntegration.ProcessedBy = reader.GetString(processedByColumnIndex);

            int createdOnColumnIndex = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnColumnIndex))
			    sorbyFlexIntegration.CreatedOn = reader.GetDateTime(createdOnColumnIndex);

            int createdByColumnIndex = reader.GetOrdinal("CreatedBy");
            if(!reader.IsDBNull(createdByColumnIndex))
			    sorbyFlexIntegration.CreatedBy = reader.GetString(createdByColumnIndex);

            int lastUpdatedOnColumnIndex = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnColumnIndex))
			    sorbyFlexIntegration.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnIndex);

            int lastUpdatedByColumnIndex = reader.GetOrdinal("LastUpdatedBy");
            if(!reader.IsDBNull(lastUpdatedByColumnIndex))
			    sorbyFlexIntegration.LastUpdatedBy = reader.GetString(lastUpdatedByColumnIndex);

            int retryCounterColumnIndex = reader.GetOrdinal("RetryCounter");
            if(!reader.IsDBNull(retryCounterColumnIndex))
			    sorbyFlexIntegration.RetryCounter = reader.GetInt32(retryCounterColumnIndex);

            // ActionRequired is read last and is the only column here beyond the shared twenty; it
            // is read as a string and not interpreted.
            int actionRequiredColumnIndex = reader.GetOrdinal("ActionRequired");
            if(!reader.IsDBNull(actionRequiredColumnIndex))
			    sorbyFlexIntegration.ActionRequired = reader.GetString(actionRequiredColumnIndex);

			// Returned even when every column was null, with no property assigned.
			return sorbyFlexIntegration;
		}
		#endregion
	}
}
