/*
 * Joins a client contact to an address; both sides are nullable ints, so either link can be left
 * null.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientContactToAddress
    {
        public int ClientContactToAddressID { get; set; }
        public int? AddressID { get; set; }
        public int? ClientContactID { get; set; }
        public string ActionRequired { get; set; }
    }
}
