/*
 * Turns the current row of a data reader into a new SorbyFlexIntegration entity by reading twenty
 * named columns into the matching properties. Each column is found by name, checked for database
 * null and read with a typed getter, so the order of columns in the result does not matter but
 * their names and stored types do. A null column is skipped, which leaves that property as the new
 * entity starts. The caller moves the reader to a row before calling Construct; this class never
 * advances or closes it.
 */
#region Using Directives

using System;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// An implementation of the <see cref="IDomainObjectFactory{SorbyFlexIntegration}"/> interface
    /// pertaining to the specific data access requirements for the 
    /// <see cref="SorbyFlexIntegration"/> domain object.
    /// </summary>
    internal class GetAllFromSorbyFlexIntegrationFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration>
    {

		#region IDomainObjectFactory<SorbyFlexIntegration> Members

		/// <summary>
		/// Reads only the row the reader is on now and keeps no state between calls, so the same
		/// instance can be called once per row by whatever loop walks the reader.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration Construct(IDataReader reader)
		{
            // A new entity is created on every call, so entities built from earlier rows are never
            // overwritten by later ones.
            BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration sorbyFlexIntegration = new BraveNor.LIMS.DAL.BusinessEntities.SorbyFlexIntegration();

            // GetOrdinal throws if the result set has no column with this name, so renaming or
            // dropping a column in the procedure's output breaks every call here, even for rows
            // where the value would have been null.
            int sorbyFlexIntegrationIDColumnIndex = reader.GetOrdinal("SorbyFlexIntegrationID");
            // The null test must come before the typed read, because the typed getters cannot
            // return a database null; a null ID leaves the property unassigned rather than set to
            // zero.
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

            int isIntegratedColumnIndex = reader.GetOrdinal("IsIntegrated");
            // The stored type has to suit each getter: GetBoolean here, GetInt64 for the three
            // 64-bit IDs, GetInt32 for LocationID, Flags and RetryCounter. Changing a column's
            // type in the database has to be mirrored in these calls.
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
            // ProcessedOn, CreatedOn and LastUpdatedOn are read with GetDateTime only when
            // present, so a null date in the row leaves the property unassigned.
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

			// The entity is returned even when every column was null, so an all-null row gives an
			// object with none of these properties assigned, not a null reference.
			return sorbyFlexIntegration;
		}
		#endregion
	}
}
