/*
 * Maps each row returned by the ProcessManyObjectXMLXML procedure to a new ObjectXML. It reads the
 * usual ObjectXML columns plus ActionRequired and copies a value only when its column is not NULL,
 * so a NULL column leaves the property at its default.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	///ProcessManyObjectXMLXML Factory implementation.
	/// </summary>
	internal class ProcessManyObjectXMLXMLFactory : IDomainObjectFactory<ObjectXML>
	{
		#region Methods

		public ObjectXML Construct(IDataReader reader)
		{
			ObjectXML ObjectXML = new ObjectXML();
            // ObjectXMLID is the only 64-bit read, matching the long key used throughout the
            // repository.
            int objectXMLIDField = reader.GetOrdinal("ObjectXMLID");
			if(!reader.IsDBNull(objectXMLIDField)) ObjectXML.ObjectXMLID = reader.GetInt64(objectXMLIDField);
            int objectXMLTypeIDField = reader.GetOrdinal("ObjectXMLTypeID");
			if(!reader.IsDBNull(objectXMLTypeIDField)) ObjectXML.ObjectXMLTypeID = reader.GetInt32(objectXMLTypeIDField);
            int locationIDField = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(locationIDField)) ObjectXML.LocationID = reader.GetInt32(locationIDField);
            int belongsToField = reader.GetOrdinal("BelongsTo");
			if(!reader.IsDBNull(belongsToField)) ObjectXML.BelongsTo = reader.GetString(belongsToField);
            int objectXMLDataField = reader.GetOrdinal("ObjectXMLData");
			if(!reader.IsDBNull(objectXMLDataField)) ObjectXML.ObjectXMLData = reader.GetString(objectXMLDataField);
            int flagsField = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(flagsField)) ObjectXML.Flags = reader.GetInt32(flagsField);
            int lastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(lastUpdatedOnField)) ObjectXML.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnField);
            int lastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(lastUpdatedByField)) ObjectXML.LastUpdatedBy = reader.GetString(lastUpdatedByField);
            int createdOnField = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(createdOnField)) ObjectXML.CreatedOn = reader.GetDateTime(createdOnField);
            int createdByField = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(createdByField)) ObjectXML.CreatedBy = reader.GetString(createdByField);
            // ActionRequired is read as text. It sets these results apart from a plain ObjectXML
            // row and must be present, or GetOrdinal fails.
            int actionRequiredField = reader.GetOrdinal("ActionRequired");
			if(!reader.IsDBNull(actionRequiredField)) ObjectXML.ActionRequired = reader.GetString(actionRequiredField);
			// One object per row, and the reader is left on the row it was given.
			return ObjectXML;
		}

		#endregion // Methods
	}
}
