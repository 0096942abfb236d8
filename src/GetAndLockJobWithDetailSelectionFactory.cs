using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// QueryFactory class to get single details of single Job and locks the job even if locked.
	///
	/// QueryFactory class creates a selectCommand which gets Job and its linked
	/// details.
	/// The factory also provides mapping functionality to find the selectCommand
	/// properties from the input identity object properties.
	/// </summary>
	internal sealed class GetAndLockJobWithDetailSelectionFactory : ISelectionFactory<GetAndLockJobWithDetailIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs select selectCommand for GetAndLockJobWithDetail query.
		/// </summary>
		/// <param name="db">Database to create the select selectcommand for.</param>
		/// <param name="objGetAndLockJobWithDetailIdentity">Select sql query input parameters</param>
		/// <returns>
		/// Select selectCommand to run against the database.
		/// </returns>
		public DbCommand ConstructSelectCommand(Database db, GetAndLockJobWithDetailIdentity objGetAndLockJobWithDetailIdentity)
		{
			// The parameter names below must match the procedure's parameters exactly. They must
			// also agree with the names handled in MapDbParameterToBusinessEntityProperty.
			DbCommand selectCommand = db.GetStoredProcCommand("GetAndLockJobWithDetail");

			// Sending the long JobID as DbType.Int32 means the value must fit in 32 bits when the
			// command executes.
			db.AddInParameter(selectCommand, "JobID", System.Data.DbType.Int32, objGetAndLockJobWithDetailIdentity.JobID);

			db.AddInParameter(selectCommand, "TobeLocked", System.Data.DbType.Boolean, objGetAndLockJobWithDetailIdentity.TobeLocked);

			db.AddInParameter(selectCommand, "LockedBy", System.Data.DbType.String, objGetAndLockJobWithDetailIdentity.LockedBy);

			// Passing a null LockedOn sends a database NULL as the lock time.
			db.AddInParameter(selectCommand, "LockedOn", System.Data.DbType.DateTime, objGetAndLockJobWithDetailIdentity.LockedOn);

			db.AddInParameter(selectCommand, "AuditDescription", System.Data.DbType.String, objGetAndLockJobWithDetailIdentity.AuditDescription);

			db.AddInParameter(selectCommand, "AuditDetailDescription", System.Data.DbType.String, objGetAndLockJobWithDetailIdentity.AuditDetailDescription);

			db.AddInParameter(selectCommand, "CurrentLocationID", System.Data.DbType.Int32, objGetAndLockJobWithDetailIdentity.CurrentLocationID);
			// The audit type, description and location are passed together with the lock request,
			// so one procedure call both locks the job and writes the audit entry.
			db.AddInParameter(selectCommand, "AuditTypeID", System.Data.DbType.Int32, objGetAndLockJobWithDetailIdentity.AuditTypeID);
			return selectCommand;
		}

		/// <summary>
		/// Maps the db parameter names of the selectCommand to the Identity properties.
		/// </summary>
		/// <param name="dbParameter">name of the db parameter.</param>
		/// <returns>name of the input identity parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The mapping is the identity mapping: each parameter name is also the property name.
			switch (dbParameter)
			{
				case "JobID":
					return "JobID";

				case "TobeLocked":
					return "TobeLocked";

				case "LockedBy":
					return "LockedBy";

				case "LockedOn":
					return "LockedOn";

				case "AuditDescription":
					return "AuditDescription";

				case "AuditDetailDescription":
					return "AuditDetailDescription";

				case "CurrentLocationID":
					return "CurrentLocationID";
				case "AuditTypeID":
					return "AuditTypeID";

				default:
					// A parameter name that is not listed here raises ArgumentException with the
					// name as its message.
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
