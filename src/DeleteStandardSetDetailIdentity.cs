namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A type used to identify a row in the data-store to supply to the <see cref="StandardSetDetailDeleteFactoryExtended"/> class.
	/// </summary>
    internal class DeleteStandardSetDetailIdentity
	{
		//
		// Public methods.
		//

        /// <summary>
        /// Initialises a new instance of the <see cref="DeleteStandardSetDetailIdentity"/> class.
        /// </summary>
        public DeleteStandardSetDetailIdentity(int standardID, int standardSetID)
		{
			// The properties stay settable, so the identity can be changed after it is built and
			// before the delete command reads it.
			this.StandardID = standardID;
            this.StandardSetID = standardSetID;
        }


		//
		// Public properties.
		//

        /// <summary>
        /// Gets or sets the standardID.
        /// </summary>
        public int StandardID { get; set; }

        /// <summary>
        /// Gets or sets the standardSetID.
        /// </summary>
        public int StandardSetID { get; set; }
    }
}
