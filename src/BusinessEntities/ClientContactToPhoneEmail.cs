/*
 * Joins a client contact to a phone or email entry; its own key is ContactToPhoneEmailID, and both
 * links are nullable.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientContactToPhoneEmail
    {
        public int? ClientContactID { get; set; }
        public int? PhoneEmailID { get; set; }
        public int ContactToPhoneEmailID { get; set; }
        public string ActionRequired { get; set; }
    }
}
