/*
 * Carries the inputs for a many-by-IDs lookup: the procedure to call, an XML id list, a field name
 * and an optional extra value. GetManyByIDSSelectionFactory turns these into command parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetManyByIDSSearchIdentity
    {
        /// <summary>
        /// The empty-string default for extraParameter means no such parameter is sent.
        /// </summary>
        public GetManyByIDSSearchIdentity(string strXMLIDS, string strFieldName, string strStoredProcName, string extraParameter = "")
        {
            XMLIDS = strXMLIDS;
            StoredProcName = strStoredProcName;
            FieldName = strFieldName;
            ExtraParameter = extraParameter;
        }
        public string FieldName { get; set; }
        public string StoredProcName { get; set; }
        public string XMLIDS { get; set; }
        public string ExtraParameter { get; set; }
    }
}
