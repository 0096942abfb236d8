/*
 * Carries the client contact search criteria from the repository to its selection factory as one
 * object. The constructor copies each argument to the property of the matching name, and the
 * properties stay settable afterwards. Nullable value types and strings let any criterion be left
 * out as null. The class performs no validation of its own.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetClientContactSearchIdentity
    {
        /// <summary>
        /// Arguments arrive in the exact positional order the repository's search method uses.
        /// Paging, sort and copies come late in that list, while the assignments below are grouped
        /// differently, so when editing, match by name rather than by position.
        /// </summary>
        public GetClientContactSearchIdentity(bool? active, int? clientID, int? locationID, int? clientZigNo, int? addressID,
                    int? clientCotnactFlags, int? clientCotnactFlagsOperator, string clientName, string firstName, string lastName,
                    string attention, string addressLine1, string addressLine2, string addressLine3, string city, string state, string postalCode,
                    string title, string middleName, string belongsTo, string recordID, string gender, int? clientContactTypeID,
                    int? currentPage, int? pageSize, string sortBy, int? copies, string multipleClientIDs, string multipleLocationIds)
        {
            this.Active = active;
            this.ClientID = clientID;
            this.LocationID = locationID;
            this.ClientZigNo = clientZigNo;
            this.AddressID = addressID;
            // The parameters clientCotnactFlags and clientCotnactFlagsOperator feed
            // ClientContactFlags and ClientContactFlagsOperator.
            this.ClientContactFlags = clientCotnactFlags;
            this.ClientContactFlagsOperator = clientCotnactFlagsOperator;
            // CurrentPage and PageSize are copied without any range check; null, zero and negative
            // values pass through unchanged.
            this.CurrentPage = currentPage;
            this.PageSize = pageSize;
            this.ClientName = clientName;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.Attention = attention;
            this.AddressLine1 = addressLine1;
            this.AddressLine2 = addressLine2;
            this.AddressLine3 = addressLine3;
            this.City = city;
            this.State = state;
            this.PostalCode = postalCode;
            this.SortBy = sortBy;
            this.Copies = copies;
            this.Title = title;
            this.MiddleName = middleName;
            this.BelongsTo = belongsTo;
            this.RecordID = recordID;
            this.Gender = gender;
            this.ClientContactTypeID = clientContactTypeID;
            this.MultipleClientIDs = multipleClientIDs;
            // multipleLocationIds feeds MultipleLocationIDs; only the letter case of the suffix
            // differs.
            this.MultipleLocationIDs = multipleLocationIds;
        }

        public bool? Active { get; set; }

        public int? ClientID { get; set; }

        public int? LocationID { get; set; }

        public int? ClientZigNo { get; set; }

        public int? AddressID { get; set; }

        public int? ClientContactFlags { get; set; }

        public int? ClientContactFlagsOperator { get; set; }

        public int? CurrentPage { get; set; }

        public int? PageSize { get; set; }

        public int? Copies { get; set; }

        public string ClientName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Attention { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string AddressLine3 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        /// <summary>
        /// SortBy is plain text; nothing here checks it against a list of columns.
        /// </summary>
        public string SortBy { get; set; }

        public string Title { get; set; }

        public string MiddleName { get; set; }

        public string BelongsTo { get; set; }

        public string RecordID { get; set; }

        public string Gender { get; set; }

        public int? ClientContactTypeID { get; set; }

        /// <summary>
        /// MultipleClientIDs and MultipleLocationIDs are single strings, and no format inside them
        /// is checked here.
        /// </summary>
        public string MultipleClientIDs { get; set; }

        public string MultipleLocationIDs { get; set; }
    }
}
