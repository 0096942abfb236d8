/*
 * Holds an element and an optional location ID as a lookup key. Both are set by the constructor,
 * stay settable afterwards and are not checked.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetStandardCRMByElementIdentity
    {
        public GetStandardCRMByElementIdentity(string element, int? locationID)
        {
            Element = element;
            LocationID = locationID;
        }

        public string Element
        {
            get;
            set;
        }

        public int? LocationID
        {
            get;
            set;
        }
    }
}
