/*
 * Turns the current row of a search result into a new SorbyFlexIntegration entity. It reads
 * twenty-one columns: RCount first, then the twenty columns the other SorbyFlexIntegration readers
 * read, each located by name, skipped when null and read with a typed getter. Because RCount is
 * required, this reader only works on result sets that contain that column. The caller moves the
 * reader between rows; Construct touches only the current one.
 */
#region Using Directives

using System;
using System.Data;
using System.Text;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// An implementation of the <see cref="IDomainObjectFactory{SorbyFlexIntegration}"/> interface
    /// pertaining to the specific data access requirements for the 
    /// <see cref="SorbyFlexIntegration"/> domain object.
    /// </summary>
    internal class GetSorbyFlexIntegrationSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration>
    {

		#region IDomainObjectFactory<SorbyFlexIntegration> Members

		/// <summary>
		/// Keeps no state, so calling it once per row on the same instance is enough to read a
		/// whole result.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration Construct(IDataReader reader)
		{
            // A fresh entity per row keeps the returned objects independent of each other.
            BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration sorbyFlexIntegration = new BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration();

            // RCount is the one column this reader has beyond the other SorbyFlexIntegration
            // readers shown here. A result set without it makes GetOrdinal throw, even though the
            // value is otherwise optional.
            int RCountColumnIndex = reader.GetOrdinal("RCount");
            // A null RCount leaves the property unassigned; when present it must be readable with
            // GetInt32.
            if(!reader.IsDBNull(RCountColumnIndex))
			    sorbyFlexIntegration.RCount = reader.GetInt32(RCountColumnIndex);

            // From here on the columns match the other SorbyFlexIntegration readers, so a change
            // to the shared column set has to be repeated here too.
            int sorbyFlexIntegrationIDColumnIndex = reader.GetOrdinal("SorbyFlexIntegrationID");
            // IsDBNull is tested first because the typed getters cannot return a database null.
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

            // Type rules as elsewhere: GetBoolean for IsIntegrated, GetInt64 for the 64-bit IDs,
            // GetInt32 for LocationID, Flags and RetryCounter, GetDateTime for the three dates.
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

			// Returned even for a row of nulls, with no properties assigned.
			return sorbyFlexIntegration;
		}
		#endregion
	}
}
