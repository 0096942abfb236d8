using System;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region class GetUserToRoleSearchIdentity

	/// <summary>Represents the identifier for a <see cref="UserToRole"/> business object retrieved by <c>GetUserToRoleSearch</c>.</summary>
	internal class GetUserToRoleSearchIdentity
	{
		/// <summary>Instantiates an instance of the <see cref="GetUserToRoleSearchIdentity"/> associated with the stored procedure <c>GetUserToRoleSearch</c>.</summary>
		public GetUserToRoleSearchIdentity(bool? active, int? locationID, int? roleID, string userName, int? currentPage, int? pageSize, string sortBy, int? userToRole, short? divisionID, bool? isDefault, int? flags, string multipleLocationIds)
		{
			// Values are stored as given; a null means the criterion is left to the procedure to
			// handle.
			this.Active = active;
			this.LocationID = locationID;
			this.RoleID = roleID;
			this.UserName = userName;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
			this.UserToRole = userToRole;
			this.DivisionID = divisionID;
			this.IsDefault = isDefault;
			this.Flags = flags;
		    // MultipleLocationIds is a string passed through unchanged; its format is decided by
		    // the procedure.
		    MultipleLocationIds = multipleLocationIds;
		}

		/// <summary>Gets or sets the value of the <c>active</c> property.</summary>
		/// <remarks>Nullable parameter.</remarks>
		public bool? Active { get; set; }

		/// <summary>Gets or sets the value of the <c>locationID</c> property.</summary>
		/// <remarks>Nullable parameter.</remarks>
		public int? LocationID { get; set; }

		/// <summary>Gets or sets the value of the <c>roleID</c> property.</summary>
		/// <remarks>Nullable parameter.</remarks>
		public int? RoleID { get; set; }

		/// <summary>Gets or sets the value of the <c>userName</c> property.</summary>
		/// <remarks>Nullable parameter.</remarks>
		public string UserName { get; set; }

		/// <summary>Gets or sets the value of the <c>currentPage</c> property.</summary>
		/// <remarks>Nullable parameter.</remarks>
		public int? CurrentPage { get; set; }

		/// <summary>Gets or sets the value of the <c>pageSize</c> property.</summary>
		/// <remarks>Nullable parameter.</remarks>
		public int? PageSize { get; set; }

		/// <summary>Gets or sets the value of the <c>sortBy</c> property.</summary>
		/// <remarks>Nullable parameter.</remarks>
		public string SortBy { get; set; }

		/// <summary>Gets or sets the value of the <c>userToRole</c> property.</summary>
		/// <remarks>Nullable parameter.</remarks>
		public int? UserToRole { get; set; }

	    /// <summary>Gets or sets the value of the <c>MultipleLocationIds</c> property.</summary>
	    /// <remarks>Nullable parameter.</remarks>
	    public string MultipleLocationIds { get; set; }

        /// <summary>Gets or sets the value of the <c>divisionID</c> property.</summary>
        /// <remarks>Nullable parameter.</remarks>
        public short? DivisionID { get; set; }

        /// <summary>Gets or sets the value of the <c>IsDefault</c> property.</summary>
        /// <remarks>Nullable parameter.</remarks>
        public bool? IsDefault { get; set; }
        
        /// <summary>Gets or sets the value of the <c>Flags</c> property.</summary>
        /// <remarks>Nullable parameter.</remarks>
        public int? Flags { get; set; }
	}
	
	#endregion
}
