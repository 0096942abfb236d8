namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Represents the identity of an update stage
    /// </summary>
    internal class UpdateJobDigestStageIdentity
    {
        #region Constructors
        /// <summary>
        /// Initializes the new instance of <see cref="UpdateJobDigestStageIdentity"/>
        /// </summary>
        /// <param name="JobDigestID">The unique identifier of JobDigest</param>
        /// <param name="stage">The unique identifier of JobDigest stage</param>
        public UpdateJobDigestStageIdentity(int JobDigestID, int? stage)
        {
            // Only these two values are stored, and the factory passes both straight to the stored
            // procedure.
            this.JobDigestID = JobDigestID;
            // A null stage is allowed and travels to the database as a null parameter.
            this.Stage = stage;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the unique identifier of JobDigest
        /// </summary>
        public int JobDigestID { get; set; }

        /// <summary>
        /// Gets the unique identifier of JobDigest stage
        /// </summary>
        public int? Stage { get; set; }
        #endregion
    }
}
