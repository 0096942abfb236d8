/*
 * Carries a digest code and a string of location IDs as the search key. The selection factory
 * passes both unchanged as string parameters.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetStandardCRMByManyDigestIdentity
    {
        public GetStandardCRMByManyDigestIdentity(string digestcode, string locationIDs)
        {
            Digestcode = digestcode;
            LocationID = locationIDs;
        }
        public string Digestcode
        {
            get;
            set;
        }

        public string LocationID
        {
            get;
            set;
        }
    }
}
