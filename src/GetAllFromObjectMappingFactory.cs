/*
 * Turns the current data reader row into an ObjectMapping entity for the GetAllFromObjectMapping
 * query. It copies the ID, the parent and child BelongsTo and RecordID pairs, Active, Flags and
 * LastUpdatedOn. Each of the eight columns is found by name and assigned only when it is not NULL,
 * so a NULL column leaves the value the new entity started with.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Defines the domain object factory for the GetAllFromObjectMapping method
  /// </summary>
	internal class GetAllFromObjectMappingFactory : IDomainObjectFactory<ObjectMapping>
	{
		#region IDomainObjectFactory Members

		public ObjectMapping Construct(IDataReader reader)
		{
			var objectMapping = new ObjectMapping();

			// Each typed getter has to agree with its column type. ObjectMappingID and Flags are
			// read with GetInt32, while both record IDs use GetInt64, so a change to a column type
			// needs the matching getter changed here too.
			int objectMappingID = reader.GetOrdinal("ObjectMappingID");
			if (!reader.IsDBNull(objectMappingID))
				objectMapping.ObjectMappingID = reader.GetInt32(objectMappingID);

			int parentBelongsTo = reader.GetOrdinal("ParentBelongsTo");
			if (!reader.IsDBNull(parentBelongsTo))
				objectMapping.ParentBelongsTo = reader.GetString(parentBelongsTo);

			int parentRecordID = reader.GetOrdinal("ParentRecordID");
			if (!reader.IsDBNull(parentRecordID))
				objectMapping.ParentRecordID = reader.GetInt64(parentRecordID);

			int childBelongsTo = reader.GetOrdinal("ChildBelongsTo");
			if (!reader.IsDBNull(childBelongsTo))
				objectMapping.ChildBelongsTo = reader.GetString(childBelongsTo);

			int childRecordID = reader.GetOrdinal("ChildRecordID");
			if (!reader.IsDBNull(childRecordID))
				objectMapping.ChildRecordID = reader.GetInt64(childRecordID);

			int active = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(active))
				objectMapping.Active = reader.GetBoolean(active);

			int flags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flags))
				objectMapping.Flags = reader.GetInt32(flags);

			int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOn))
				objectMapping.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);

			return objectMapping;
		}

		#endregion
	}
}
