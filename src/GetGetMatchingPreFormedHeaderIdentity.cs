using System.Diagnostics.CodeAnalysis;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Carries the filter values for the matching-header search. All six are nullable, so a caller
	/// can leave any filter unset.
	/// </summary>
	[ExcludeFromCodeCoverage]
	internal class GetGetMatchingPreFormedHeaderIdentity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetGetMatchingPreFormedHeaderIdentity" /> class.
		/// </summary>
		/// <param name="active">The active.</param>
		/// <param name="locationID">The location id.</param>
		/// <param name="worktypeID">The worktype id.</param>
		/// <param name="clientID">The client id.</param>
		/// <param name="siteID">The site id.</param>
		/// <param name="coaltypeID">The coaltype id.</param>
		public GetGetMatchingPreFormedHeaderIdentity(bool? active, int? locationID, int? worktypeID, int? clientID, int? siteID, int? coaltypeID)
		{						
			// The constructor order is (active, location, worktype, client, site, coaltype), which
			// differs from the order of the procedure parameters; callers passing ints
			// positionally must follow this signature.
			this.Active = active;
			this.LocationID = locationID;
			// Stored as WorkTypeID, which the selection factory sends as the WorktypeID parameter.
			this.WorkTypeID = worktypeID;
			this.ClientID = clientID;
			this.SiteID = siteID;
			this.CoalTypeID = coaltypeID;
		}
		
		/// <summary>
		/// Gets or sets the location id.
		/// </summary>
		/// <value>The location id.</value>
		public int? LocationID { get; set; }
		
		/// <summary>
		/// Gets or sets the worktype id.
		/// </summary>
		/// <value>The worktype id.</value>
		public int? WorkTypeID { get; set; }
		
		/// <summary>
		/// Gets or sets the client id.
		/// </summary>
		/// <value>The client id.</value>
		public int? ClientID { get; set; }
		
		/// <summary>
		/// Gets or sets the site id.
		/// </summary>
		/// <value>The site id.</value>
		public int? SiteID { get; set; }
		
		/// <summary>
		/// Gets or sets the coaltype id.
		/// </summary>
		/// <value>The coaltype id.</value>
		public int? CoalTypeID { get; set; }
		
		/// <summary>
		/// Gets or sets the active.
		/// </summary>
		/// <value>The active.</value>
		public bool? Active { get; set; }
	}
}
