/*
 * Turns the current reader row into an ObjectLocking for search-style result sets:
 * GetObjectLockingSearch and GetManyObjectLockingsByField. It reads RCount along with the six lock
 * columns, and NULL columns are skipped.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Defines the domain object factory for the GetObjectLockingSearch method
  /// </summary>
	internal class GetObjectLockingSearchFactory : IDomainObjectFactory<ObjectLocking>
	{
		#region IDomainObjectFactory Members

		public ObjectLocking Construct(IDataReader reader)
		{
			var objectLocking = new ObjectLocking();

			// GetOrdinal is called for RCount on every row, so any result set handed to this
			// factory has to include an RCount column, even when its value is NULL.
			int rCount = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCount))
				objectLocking.RCount = reader.GetInt32(rCount);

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

			return objectLocking;
		}

		#endregion
	}
}
