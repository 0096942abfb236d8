/*
 * Turns the current reader row into an ObjectLocking entity for the single-record
 * GetObjectLockingByRecordID query, which the repository runs through FindOne. Six columns are
 * read by name, and NULL ones are skipped.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using BraveNor.LIMS.DAL.BusinessEntities;

using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
  /// <summary>
  /// Defines the domain object factory for the GetObjectLockingByRecordID method
  /// </summary>
	internal sealed class GetObjectLockingByRecordIDFactory : IDomainObjectFactory<ObjectLocking>
	{
		#region IDomainObjectFactory Members

		/// <summary>
		/// The body matches the GetAllFromObjectLocking factory column for column. If either result
		/// set changes shape, both factories have to be kept in step.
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
