/*
 * Holds the criteria for a client search and does nothing more. The constructor copies each
 * argument into a matching property, and GetClientSearchSelectionFactory reads those properties to
 * fill the stored-procedure parameters. Value-type criteria are nullable and strings may be null,
 * so a caller can leave any criterion unset. The class validates nothing. Every property has a
 * public setter, so criteria can still be changed after construction and before the command is
 * built.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    class GetClientSearchIdentity
    {
        /// <summary>
        /// Arguments are positional and many share a type. Swapping two Int32? or two String
        /// arguments still compiles, but the search then uses a different field.
        /// clientContactFlagserator feeds ClientContactFlagsOperator, and addressFlagserator feeds
        /// AddressFlagsOperator.
        /// </summary>
        public GetClientSearchIdentity(Boolean? active, Int32? clientID, Int32? clientFlags, Int32? clientFlagsOperator, String clientName, Int32? locationID, Int32? clientZigNo, Int32? clientContactID, String firstName, String lastName, String attention, Int32? clientContactFlags, Int32? clientContactFlagserator, Int32? phoneEmailID, Int32? phoneEmailTypeID, String phoneEmailName, String extension, Int32? phoneEmailFlags, Int32? phoneEmailFlagsOperator, Int32? addressID, String addressLine1, String addressLine2, String addressLine3, Int32? addressFlags, Int32? addressFlagserator, String city, String state, String postalCode, Int32? currentPage, Int32? pageSize, String sortBy, string multipleLocationIDs, string clientFlexNo)
        {
            // Assignments do not follow the parameter order. Since each is an independent copy,
            // the order has no effect.
            this.Active = active;
            this.AddressFlags = addressFlags;
            this.AddressFlagsOperator = addressFlagserator;
            this.AddressID = addressID;
            this.AddressLine1 = addressLine1;
            this.AddressLine2 = addressLine2;
            this.AddressLine3 = addressLine3;
            this.Attention = attention;
            this.City = city;
            this.ClientID = clientID;
            this.ClientContactFlags = clientContactFlags;
            this.ClientContactFlagsOperator = clientContactFlagserator;
            this.ClientContactID = clientContactID;
            this.ClientFlags = clientFlags;
            this.ClientFlagsOperator = clientFlagsOperator;
            this.ClientName = clientName;
            this.ClientZigNo = clientZigNo;
            this.CurrentPage = currentPage;
            this.Extension = extension;
            this.FirstName = firstName;
            this.LastName = lastName;
            // locationID is stored in LocationID, which the selection factory sends as the
            // locationID parameter.
            this.LocationID = locationID;
            this.PageSize = pageSize;
            this.PhoneEmailFlags = phoneEmailFlags;
            this.PhoneEmailFlagsOperator = phoneEmailFlagsOperator;
            this.PhoneEmailName = phoneEmailName;
            this.PhoneEmailTypeID = phoneEmailTypeID;
            this.PostalCode = postalCode;
            this.SortBy = sortBy;
            this.State = state;
            // PhoneEmailID is assigned last among the criteria, although it is near the top of the
            // property list.
            this.PhoneEmailID = phoneEmailID;

            // MultipleLocationIDs is kept as one string, independent of the single Int32
            // LocationID, so both can be set at once.
            MultipleLocationIDs = multipleLocationIDs;

            ClientFlexNo = clientFlexNo;
        }

        /// <summary>
        /// Boolean? allows three states for Active: true, false and null.
        /// </summary>
        public Boolean? Active { get; set; }
        public Int32? PhoneEmailID { get; set; }
        public Int32? ClientID { get; set; }
        public Int32? ClientFlags { get; set; }
        public Int32? ClientFlagsOperator { get; set; }
        public String ClientName { get; set; }
        public Int32? LocationID { get; set; }
        public Int32? ClientZigNo { get; set; }
        public Int32? ClientContactID { get; set; }
        public String FirstName { get; set; }
        public String LastName { get; set; }
        public String Attention { get; set; }
        public Int32? ClientContactFlags { get; set; }
        public Int32? ClientContactFlagsOperator { get; set; }
        public Int32? PhoneEmailTypeID { get; set; }
        public String PhoneEmailName { get; set; }
        public String Extension { get; set; }
        public Int32? PhoneEmailFlags { get; set; }
        public Int32? PhoneEmailFlagsOperator { get; set; }
        public Int32? AddressID { get; set; }
        public String AddressLine1 { get; set; }
        public String AddressLine2 { get; set; }
        public String AddressLine3 { get; set; }
        public Int32? AddressFlags { get; set; }
        public Int32? AddressFlagsOperator { get; set; }
        /// <summary>
        /// CurrentPage and PageSize are stored as given. No range check happens here, so zero,
        /// negative or null values reach the command unchanged.
        /// </summary>
        public Int32? CurrentPage { get; set; }
        public Int32? PageSize { get; set; }
        public String PostalCode { get; set; }
        public String City { get; set; }
        public String State { get; set; }
        /// <summary>
        /// SortBy is free text and is passed on as a string parameter without any check.
        /// </summary>
        public String SortBy { get; set; }
        public String MultipleLocationIDs { get; set; }

        public String ClientFlexNo { get; set; }
    }
}
