using System;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Identity class to find a selected Job and if required lock the Job.
	///
	/// Identity class is used with GetAndLockJobWithDetail stored procedure 
	/// to get the records of a Job and its linked details
	/// and the job even if locked, will be locked to the user id
	/// supplied in this identity.
	/// </summary>
	internal class GetAndLockJobWithDetailIdentity
	{
		/// <summary>
		/// This field is 64-bit, but it is sent to the procedure as DbType.Int32. An ID above
		/// int.MaxValue, 2,147,483,647, cannot pass through that parameter.
		/// </summary>
		private long jobIDField;

		/// <summary>
		/// When this is true the procedure is asked to lock the job to LockedBy, even if it is
		/// already locked.
		/// </summary>
		private bool tobeLockedField;

		private string lockedByField;

		/// <summary>
		/// When this is null, the procedure receives a database NULL for the lock time.
		/// </summary>
		private DateTime? lockedOnField;

		private string auditDescriptionField;

		private string auditDetailDescriptionField;

		private int currentLocationIDField;

		private int auditTypeIDField;

		/// <summary>
		/// Every argument is stored exactly as given, with no validation. Null strings reach the
		/// procedure as NULL parameters.
		/// </summary>
		public GetAndLockJobWithDetailIdentity(long jobID, bool tobeLocked, string lockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID)
		{
			jobIDField = jobID;

			tobeLockedField = tobeLocked;

			lockedByField = lockedBy;

			lockedOnField = lockedOn;

			auditDescriptionField = auditDescription;

			auditDetailDescriptionField = auditDetailDescription;

			currentLocationIDField = currentLocationID;
			// This is the only value set through its property rather than its field. The property
			// has no extra logic, so the effect is the same.
			AuditTypeID = auditTypeID;
		}

		/// <summary>
		/// Gets or sets JobID.
		/// </summary>
		public long JobID
		{
			get
			{
				return jobIDField;
			}
			set
			{
				jobIDField = value;
			}
		}

		/// <summary>
		/// Gets or sets TobeLocked.
		/// </summary>
		public bool TobeLocked
		{
			get
			{
				return tobeLockedField;
			}
			set
			{
				tobeLockedField = value;
			}
		}

		/// <summary>
		/// Gets or sets LockedBy.
		/// </summary>
		public string LockedBy
		{
			get
			{
				return lockedByField;
			}
			set
			{
				lockedByField = value;
			}
		}

		/// <summary>
		/// Gets or sets LockedOn.
		/// </summary>
		public DateTime? LockedOn
		{
			get
			{
				return lockedOnField;
			}
			set
			{
				lockedOnField = value;
			}
		}

		/// <summary>
		/// Gets or sets AuditDescription.
		/// </summary>
		public string AuditDescription
		{
			get
			{
				return auditDescriptionField;
			}
			set
			{
				auditDescriptionField = value;
			}
		}

		/// <summary>
		/// Gets or sets AuditDetailDescription.
		/// </summary>
		public string AuditDetailDescription
		{
			get
			{
				return auditDetailDescriptionField;
			}
			set
			{
				auditDetailDescriptionField = value;
			}
		}

		/// <summary>
		/// Gets or sets CurrentLocationID.
		/// </summary>
		public int CurrentLocationID
		{
			get
			{
				return currentLocationIDField;
			}
			set
			{
				currentLocationIDField = value;
			}
		}

		/// <summary>
		/// Gets or sets AuditTypeID.
		/// </summary>
		public int AuditTypeID
		{
			get
			{
				return auditTypeIDField;
			}
			set
			{
				auditTypeIDField = value;
			}
		}
    }
}
