/*
 * Turns the current reader row into an ObjectLocking for the ProcessManyObjectLockingXML result.
 * It reads the six lock columns plus ActionRequired, each by name, and skips NULL values.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Defines the domain object factory for the ProcessManyObjectLockingXML method
  /// </summary>
	internal class ProcessManyObjectLockingXMLFactory : IDomainObjectFactory<ObjectLocking>
	{
		#region IDomainObjectFactory Members

		public ObjectLocking Construct(IDataReader reader)
		{
			var objectLocking = new ObjectLocking();

			int belongsTo = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(belongsTo))
				objectLocking.BelongsTo = reader.GetString(belongsTo);

			int recordID = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordID))
				objectLocking.RecordID = reader.GetInt64(recordID);

			int programName = reader.GetOrdinal("ProgramName");
			if (!reader.IsDBNull(programName))
				objectLocking.ProgramName = reader.GetString(programName);

			int isLocked = reader.GetOrdinal("IsLocked");
			if (!reader.IsDBNull(isLocked))
				objectLocking.IsLocked = reader.GetBoolean(isLocked);

			int lockedBy = reader.GetOrdinal("LockedBy");
			if (!reader.IsDBNull(lockedBy))
				objectLocking.LockedBy = reader.GetString(lockedBy);

			int lockedOn = reader.GetOrdinal("LockedOn");
			if (!reader.IsDBNull(lockedOn))
				objectLocking.LockedOn = reader.GetDateTime(lockedOn);

			// ActionRequired is read only by this factory, so the other ObjectLocking factories
			// leave it as the new entity set it.
			int actionRequired = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(actionRequired))
				objectLocking.ActionRequired = reader.GetString(actionRequired);

			return objectLocking;
		}

		#endregion
	}
}
