/*
 * Holds the inputs for a many-by-JSON-ids lookup: the procedure name, the JSON id list, a field
 * name and an optional extra value. GetManyByJsonIDSSelectionFactory reads all four.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetManyByJsonIDSSearchIdentity
    {
        /// <summary>
        /// When extraParameter is left at its empty default, the command carries no extraParameter
        /// argument.
        /// </summary>
        public GetManyByJsonIDSSearchIdentity(string strJsonIDS, string strFieldName, string strStoredProcName, string extraParameter = "")
        {
            JsonIDs = strJsonIDS;
            StoredProcName = strStoredProcName;
            FieldName = strFieldName;
            ExtraParameter = extraParameter;
        }
        public string FieldName { get; set; }
        public string StoredProcName { get; set; }
        public string JsonIDs { get; set; }
        public string ExtraParameter { get; set; }
    }
}
