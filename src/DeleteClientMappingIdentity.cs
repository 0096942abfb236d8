using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region DeleteClientMappingIdentity
    /// <summary>
    /// Summary description for DeleteClientMappingIdentity
    /// </summary>
    /// <param name="belongsToField"></param>
    /// <param name="clientIDField"></param>
    /// <param name="recordIDField"></param>
    internal class DeleteClientMappingIdentity
    {
        /// <summary>
        /// These fields hold the composite key of a mapping. Both string and integer parts are
        /// stored as passed, and a null BelongsTo is accepted.
        /// </summary>
        private System.String belongsToField;
        private System.Int32 clientIDField;
        private System.Int32 recordIDField;
        /// <summary>
        /// Constructor for DeleteClientMappingIdentity
        /// </summary>
        /// <param name="belongsToField"></param>
        /// <param name="clientIDField"></param>
        /// <param name="recordIDField"></param>
        public DeleteClientMappingIdentity(System.String belongsToField, System.Int32 clientIDField, System.Int32 recordIDField)
        {

            // No validation is done here, so zero IDs reach the delete procedure as they are.
            this.belongsToField = belongsToField;
            this.clientIDField = clientIDField;
            this.recordIDField = recordIDField;
        }

        #region Public Properties

        /// <summary>
        /// BelongsTo strin
        /// </summary>
        public System.String BelongsTo
        {
            get { return belongsToField; }
            set { belongsToField = value; }
        }      

        /// <summary>
        /// Integer clientID
        /// </summary>
        public System.Int32 ClientID
        {
            get { return clientIDField; }
            set { clientIDField = value; }
        }

        /// <summary>
        /// Rekord ID
        /// </summary>
        public System.Int32 RecordID
        {
            get { return recordIDField; }
            set { recordIDField = value; }
        }

        #endregion
    }
    #endregion
}
