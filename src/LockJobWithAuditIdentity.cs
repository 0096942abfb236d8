using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provide the identity required to lock a job and record an audit entry for it
    /// </summary>
    internal class LockJobWithAuditIdentity
    {
        private Int64 jobIDField;
        private string lockedByField;
        /// <summary>
        /// LockedOn may be null; what a null time means is left to whatever consumes this identity.
        /// </summary>
        private DateTime? lockedOnField;
        private string auditDescriptionField;
        private string auditDetailDescriptionField;
        private Int32 currentLocationIDField;
        private int auditTypeIDField;

        /// <summary>
        /// Initialises a new instance of the <see cref="LockJobWithAuditIdentity" /> class.
        /// </summary>
        public LockJobWithAuditIdentity(
            Int64 jobID, string lockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, Int32 currentLocationID,
            int auditTypeID)
        {
            this.jobIDField = jobID;
            this.lockedByField = lockedBy;
            this.lockedOnField = lockedOn;
            this.auditDescriptionField = auditDescription;
            this.auditDetailDescriptionField = auditDetailDescription;
            this.currentLocationIDField = currentLocationID;
            // Goes through the property rather than the field. Its setter only stores the value,
            // so the result is the same.
            this.AuditTypeID = auditTypeID;
        }

        /// <summary>
        /// Gets or sets a value indicating the JobID
        /// </summary>
        public Int64 JobID
        {
            get { return this.jobIDField; }
            set { this.jobIDField = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the LockedBy
        /// </summary>
        public string LockedBy
        {
            get { return this.lockedByField; }
            set { this.lockedByField = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the LockedOn.
        /// </summary>
        public DateTime? LockedOn
        {
            get { return this.lockedOnField; }
            set { this.lockedOnField = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the auditDescription.
        /// </summary>
        public string AuditDescription
        {
            get { return this.auditDescriptionField; }
            set { this.auditDescriptionField = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the auditDetailDescription.
        /// </summary>
        public string AuditDetailDescription
        {
            get { return this.auditDetailDescriptionField; }
            set { this.auditDetailDescriptionField = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the CurrentLocationID.
        /// </summary>
        public Int32 CurrentLocationID
        {
            get { return this.currentLocationIDField; }
            set { this.currentLocationIDField = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating the AuditTypeID.
        /// </summary>
        public int AuditTypeID
        {
            get { return this.auditTypeIDField; }
            set { this.auditTypeIDField = value; }
        }
    }
}
