/*
 * Holds the BelongsTo, ClientID and RecordID values for the three-part ClientMapping lookup,
 * carried from the repository to the selection factory. The constructor stores its arguments as
 * given, with no checks, and each property reads or replaces one field, so the identity can still
 * be changed after construction.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetClientMappingByBelongsToAndByClientIDAndByRecordIDIdentity
    /// <summary>
    /// Identity for the selection
    /// </summary>
    internal class GetClientMappingByBelongsToAndByClientIDAndByRecordIDIdentity
    {
        /// <summary>
        /// May hold null; the selection factory sends it as the BelongsTo parameter unchanged.
        /// </summary>
        private System.String belongsToField;
        /// <summary>
        /// Unlike BelongsTo these cannot be null, and the constructor always assigns both from its
        /// arguments.
        /// </summary>
        private System.Int32 clientIDField;
        private System.Int32 recordIDField;
        /// <summary>
        /// Constructor for GetClientMappingByBelongsToAndByClientIDAndByRecordIDIdentity
        /// </summary>
        /// <param name="belongsToField"></param>
        /// <param name="clientIDField"></param>
        /// <param name="recordIDField"></param>
        public GetClientMappingByBelongsToAndByClientIDAndByRecordIDIdentity(System.String belongsToField, System.Int32 clientIDField, System.Int32 recordIDField)
        {
            this.belongsToField = belongsToField;
            this.clientIDField = clientIDField;
            this.recordIDField = recordIDField;
        }       

        #region Public Properties

        /// <summary>
        /// BelongsTo string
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
