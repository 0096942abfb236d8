/*
 * Joins a client to an address by two nullable int IDs.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientToAddress
    {
        public int ClientToAddressID { get; set; }
        public int? AddressID { get; set; }
        public int? ClientID { get; set; }
    }
}
