/*
 * Carries the optional criteria of an address search from AddressRepository.GetAddressSearch to
 * GetAddressSearchSelectionFactory. That factory turns each of the nineteen properties into one
 * parameter of the GetAddressSearch procedure. Every property is a nullable value type or a
 * string, so any criterion can be left unset.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{    
        /// <summary>
        /// Holds values only, with no validation. Its public setters let a holder change criteria
        /// after construction.
        /// </summary>
        internal class GetAddressSearchIdentity
        {
            /// <summary>
            /// The nineteen arguments are positional: nine int?, nine string and one bool?.
            /// Swapping two of the same type still compiles, so the call in AddressRepository must
            /// keep this order.
            /// </summary>
            public GetAddressSearchIdentity(int? clientID, int? clientContactID, int? clientZigNo, int? locationID, int? addressFlags, int? addressFlagsOperator, int? currentPage,
                                            int? pageSize, string addressLine1, string addressLine2, string addressLine3, string city, string state, string postalCode,
                                            string sortBy, bool? active, int? addressID, string belongsTo, string recordID)
            {
                AddressFlags = addressFlags;
                AddressFlagsOperator = addressFlagsOperator;
                AddressLine1 = addressLine1;
                AddressLine2 = addressLine2;
                AddressLine3 = addressLine3;
                City = city;
                ClientContactID = clientContactID;
                ClientID = clientID;
                ClientZigNo = clientZigNo;
                CurrentPage = currentPage;
                LocationID = locationID;
                PageSize = pageSize;
                PostalCode = postalCode;
                SortBy = sortBy;
                State = state;
                Active = active;
                AddressID = addressID;
                BelongsTo = belongsTo;
                RecordID = recordID;

            }

            public int? ClientID
            {
                set;
                get;
            }

            public int? ClientContactID
            {
                set;
                get;
            }

            public int? ClientZigNo
            {
                set;
                get;
            }

            public int? LocationID
            {
                set;
                get;
            }

            public int? AddressFlags
            {
                set;
                get;
            }

            /// <summary>
            /// AddressFlagsOperator is stored next to AddressFlags and passed on unchanged. This
            /// class gives it no meaning.
            /// </summary>
            public int? AddressFlagsOperator
            {
                set;
                get;
            }

            /// <summary>
            /// CurrentPage and PageSize are kept as given. Nothing here checks for null, zero or
            /// negative values.
            /// </summary>
            public int? CurrentPage
            {
                set;
                get;
            }

            public int? PageSize
            {
                set;
                get;
            }

            public string AddressLine1
            {
                set;
                get;
            }

            public string AddressLine2
            {
                set;
                get;
            }

            public string AddressLine3
            {
                set;
                get;
            }

            public string City
            {
                set;
                get;
            }

            public string State
            {
                set;
                get;
            }

            public string PostalCode
            {
                set;
                get;
            }

            public string SortBy
            {
                set;
                get;
            }

            public bool? Active
            {
                set;
                get;
            }

            public int? AddressID
            {
                set;
                get;
            }
            public string BelongsTo
            {
                get;
                set;
            }
            public string RecordID
            {
                get;
                set;
            }
        }    
}
