/*
 * Wraps one string of location IDs for the locations-by-IDs lookup. The string reaches the stored
 * procedure unchanged, so its format is whatever that procedure accepts.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetLocationsByLocationIDsIdentity
    {
        private string locationIds;

        #region Constructors declaration section

        public GetLocationsByLocationIDsIdentity(string locationIdsInput)
        {
            LocationIds = locationIdsInput;
        }

        #endregion

        #region Properties declaration section

        public string LocationIds
        {
            get
            {
                return this.locationIds;
            }
            set
            {
                this.locationIds = value;
            }
        }

        #endregion
    }
}
