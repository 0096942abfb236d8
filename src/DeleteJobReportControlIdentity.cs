/*
 * Carries a job ID and a client contact ID together as one value object, so both can be handed to
 * a delete command builder as a single identity argument.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// The identity parameter for a DeleteJobReportControl.
    /// </summary>
    internal class DeleteJobReportControlIdentity {
        
        /// <summary>
        /// Both arguments go through the public setters, and no range or sign check is made, so
        /// zero or negative IDs are stored as given.
        /// </summary>
        public DeleteJobReportControlIdentity(long jobID, int clientContactID) {
            this.JobID = jobID;
            this.ClientContactID = clientContactID;
        }

        #region Properties for parameters
        /// <summary>
        /// jobIDField
        /// </summary>
        /// <value>The JobID</value>
        public long JobID {
            get {
                return this.JobIDField;
            }
            set {
                this.JobIDField = value;
            }
        }
        /// <summary>
        /// clientContactIDField
        /// </summary>
        /// <value>The ClientContactID</value>
        public int ClientContactID {
            get {
                return this.ClientContactIDField;
            }
            set {
                this.ClientContactIDField = value;
            }
        }
        #endregion

        #region private fields for properties
        /// <summary>
        /// These are the backing fields for the two properties, written only through their setters.
        /// </summary>
        private long JobIDField;
        private int ClientContactIDField;
        #endregion
    }
}
