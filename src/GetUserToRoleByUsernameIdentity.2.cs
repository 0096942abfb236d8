using System;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region class GetUserToRoleByUsernameIdentity

	/// <summary>Represents the identifier for a <see cref="UserToRole"/> business object retrieved by <c>GetUserToRoleByUsername</c>.</summary>
	internal class GetUserToRoleByUsernameIdentity
	{
		/// <summary>Instantiates an instance of the <see cref="GetUserToRoleByUsernameIdentity"/> associated with the stored procedure <c>GetUserToRoleByUsername</c>.</summary>
		public GetUserToRoleByUsernameIdentity(short? divisionID, string username)
		{
            // A null division is kept as null and passed on to the procedure.
            this.DivisionID = divisionID;
			this.UserName = username;
		}

		/// <summary>Gets or sets the value of the <c>divisionID</c> property.</summary>
		/// <remarks>Nullable parameter.</remarks>
		public short? DivisionID { get; set; }

        /// <summary>Gets or sets the value of the <c>username</c> property.</summary>
        public string UserName { get; set; }

	}
	
	#endregion
}
