/*
 * Holds the client ID and site ID pair that a lookup by both keys takes as its identity. The
 * constructor writes the fields directly, and the properties read and write them without checks.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Identity for 'GetSiteToClientByClientIDAndBySiteID'
    /// </summary>
    internal class GetSiteToClientByClientIDAndBySiteIDIdentity
    {
        private int clientIDField;

        private int siteIDField;

        public GetSiteToClientByClientIDAndBySiteIDIdentity(int clientIDField,
                                                                    int siteIDField){
            // The parameters have the same names as the fields. The this. prefix makes the
            // assignments target the fields rather than assign each parameter to itself.
            this.clientIDField = clientIDField;
            this.siteIDField = siteIDField;
        }
        /// <summary>
        /// Client ID
        /// </summary>
        public int ClientID
        {
            get { return clientIDField; }
            set { clientIDField = value; }
        }
        /// <summary>
        /// Site ID
        /// </summary>
        public int SiteID
        {
            get { return siteIDField; }
            set { siteIDField = value; }
        }
    }
}
