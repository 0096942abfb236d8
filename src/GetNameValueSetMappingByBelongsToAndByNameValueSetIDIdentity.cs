namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Provides a central location for the Get criteria
    /// of NameValueSetMapping domain objects.
    /// </summary>
    internal class GetNameValueSetMappingByBelongsToAndByNameValueSetIDIdentity
    {
        /// <summary>
        /// Field here represents a database parameter 'belongsTo'
        /// </summary>
        private string belongsToField;

        /// <summary>
        /// Field here represents a database parameter 'nameValueSetID'
        /// </summary>
        private int nameValueSetIDField;

        /// <summary>
        /// Initializes a new instance of the GetNameValueSetMappingByBelongsToAndByNameValueSetIDIdentity class.
        /// </summary>
        /// <param name="belongsToField">A string</param>
        /// <param name="nameValueSetID">A int</param>
        public GetNameValueSetMappingByBelongsToAndByNameValueSetIDIdentity(string belongsToField, int nameValueSetID)
        {
            // The values are stored as given; a null belongsTo is not checked here.
            this.belongsToField = belongsToField;
            this.nameValueSetIDField = nameValueSetID;
        }

        /// <summary>
        /// Gets or sets the belongsTo
        /// </summary>
        public string BelongsTo
        {
            // The selection factory reads these properties to fill in the procedure parameters.
            get { return this.belongsToField; }
            set { this.belongsToField = value; }
        }

        /// <summary>
        /// Gets or sets the nameValueSetID
        /// </summary>
        public int NameValueSetID
        {
            get { return this.nameValueSetIDField; }
            set { this.nameValueSetIDField = value; }
        }
    }
}
