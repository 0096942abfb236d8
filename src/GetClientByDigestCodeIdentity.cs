namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Client by digest code SearchIdentity.
    /// </summary>
    internal class GetClientByDigestCodeIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetClientByDigestCodeIdentity"/> class.
        /// </summary>
        /// <param name="digestCode">The digest Code.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public GetClientByDigestCodeIdentity(string digestCode, string startDate, string endDate)
        {
            // Dates are kept as strings, and the procedure gets them as strings without any
            // parsing here.
            this.DigestCode = digestCode;
            // The StartDate and EndDate strings are not checked for format or order.
            this.StartDate = startDate;
            this.EndDate = endDate;
        }

        ///<summary>
        /// Gets/sets the DigestCode property.
        ///</summary>
        public string DigestCode { get; set; }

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
