/*
 * Holds a nullable division ID and a user name together; the constructor just copies both
 * arguments into settable properties.
 */
using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetUserToRoleByUsernameIdentity
    {
        public GetUserToRoleByUsernameIdentity(Nullable<short> divisionID, string userName)
        {
            DivisionID = divisionID;
            UserName = userName;
        }

        public Nullable<short> DivisionID { get; set; }
        public string UserName { get; set; }
    }
}
