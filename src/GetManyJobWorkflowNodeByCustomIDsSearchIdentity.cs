/*
 * Carries the inputs for a many-row job workflow node lookup, including which stored procedure to
 * run, as settable properties filled by the constructor.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Keeps track of the JobWorkflowNode object's identity.
    /// </summary>
    internal class GetManyJobWorkflowNodeByCustomIDsSearchIdentity
    {
        /// <summary>
        /// locationID and flags are optional and default to null, so a caller may pass only the
        /// procedure name, the XML ID string and the field name.
        /// </summary>
        public GetManyJobWorkflowNodeByCustomIDsSearchIdentity(
            string strStoredProcedureName,
            string strXMLIDS,
            string strFieldName,
            int? locationID = null
            ,
            int? flags = null)
        {
            // StoredProcName is later used as the command's procedure name, so it decides which
            // stored procedure runs.
            StoredProcName = strStoredProcedureName;
            XMLIDS = strXMLIDS;
            FieldName = strFieldName;
            LocationID = locationID;

            Flags = flags;
        }

        /// <summary>
        /// StoredProcName
        /// </summary>
        public string StoredProcName
        {
            get;
            set;
        }

        /// <summary>
        /// XMLIDS
        /// </summary>
        public string XMLIDS
        {
            get;
            set;
        }

        /// <summary>
        /// FieldName
        /// </summary>
        public string FieldName
        {
            get;
            set;
        }

        /// <summary>
        /// LocationID
        /// </summary>
        public int? LocationID
        {
            get;
            set;
        }

        /// <summary>
        /// Flags
        /// </summary>
        public int? Flags
        {
            get;
            set;
        }
    }
}
