namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Job digest by client SearchIdentity.
    /// </summary>
    internal class GetJobDigestByClientIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetJobDigestByClientIdentity"/> class.
        /// </summary>
        /// <param name="clientID">The ClientID</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public GetJobDigestByClientIdentity(int? clientID, string startDate, string endDate)
        {
            // A null ClientID is stored as null, not as zero.
            this.ClientID = clientID;
            // Dates stay strings, and their format is not checked here.
            this.StartDate = startDate;
            this.EndDate = endDate;
        }

        ///<summary>
        /// Gets/sets the ClientID property.
        ///</summary>
        public int? ClientID { get; set; }

        ///<summary>
        /// Gets/sets the StartDate property.
        ///</summary>
        public string StartDate { get; set; }

        ///<summary>
        /// Gets/sets the EndDate property.
        ///</summary>
        public string EndDate { get; set; }
    }
}
