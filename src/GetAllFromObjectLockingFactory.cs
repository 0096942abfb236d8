/*
 * Turns the current row of a data reader into an ObjectLocking entity for the
 * GetAllFromObjectLocking query. Each of the six columns is looked up by name, and a value is
 * copied only when it is not NULL, so a NULL column leaves that property as the new ObjectLocking
 * set it.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Defines the domain object factory for the GetAllFromObjectLocking method
  /// </summary>
	internal class GetAllFromObjectLockingFactory : IDomainObjectFactory<ObjectLocking>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// Reads only the row the reader is already on and never calls Read, so the caller moves
		/// the reader. Column order in the result set does not matter, because each ordinal comes
		/// from GetOrdinal by name.
		/// </summary>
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

			return objectLocking;
		}

		#endregion
	}
}
