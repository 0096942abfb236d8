using System;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetRoleToFunctionalitySearchIdentity

	/// <summary>
	/// Carries the search filters, paging and sort order for the role-to-functionality search.
	/// Every member is nullable, and a null value leaves that filter, page setting or sort unset.
	/// </summary>
	internal class GetRoleToFunctionalitySearchIdentity
	{
		#region Constructor

		/// <summary>
		/// Argument order differs from assignment order. Flags and the flags operator come first
		/// here, so positional callers must follow this signature.
		/// </summary>
		public GetRoleToFunctionalitySearchIdentity(int? roleToFunctionalityFlags, int? roleToFunctionalityFlagsOperator, int? roleID, int? functionalityID, int? currentPage, int? pageSize, string sortBy)
		{
			RoleID = roleID;
			FunctionalityID = functionalityID;
			RoleToFunctionalityFlags = roleToFunctionalityFlags;
			RoleToFunctionalityFlagsOperator = roleToFunctionalityFlagsOperator;
			// CurrentPage and PageSize are held as int but described as Int16 columns. Values
			// above 32767 cannot be carried into those fields.
			CurrentPage = currentPage;
			PageSize = pageSize;
			SortBy = sortBy;
		} 

		#endregion

		#region Properties

		/// <summary>
		/// Primary key, unique - 
		/// Logical field:   
		/// Physical field: [ ROLETOFUNCTIONALITY ].[ROLEID]   type=int   Size=10   
		/// </summary>
		public int? RoleID { get; set; }
		/// <summary>
		/// Primary key, unique - 
		/// Logical field:   
		/// Physical field: [ ROLETOFUNCTIONALITY ].[FUNCTIONALITYID]   type=int   
		/// Size=10   
		/// </summary>
		public int? FunctionalityID { get; set; }
		/// <summary>
		/// 
		/// Logical field:   
		/// Physical field: [ ROLETOFUNCTIONALITY ].[FLAGS]   type=int   Size=10   
		/// </summary>
		public int? RoleToFunctionalityFlags { get; set; }
		/// <summary>
		/// 
		/// Logical field:   
		/// Physical field: [ ROLETOFUNCTIONALITY ].[FLAGS]   type=int   Size=10   
		/// </summary>
		public int? RoleToFunctionalityFlagsOperator { get; set; }
		/// <summary>
		/// 
		/// Logical field:   
		/// Physical field: [ Paging ].[CurrentPage]   type=Int16   Size=2   
		/// </summary>
		public int? CurrentPage { get; set; }
		/// <summary>
		/// 
		/// Logical field:   
		/// Physical field: [ Paging ].[PageSize]   type=Int16   Size=2   
		/// </summary>
		public int? PageSize { get; set; }
		/// <summary>
		/// 
		/// Logical field:   
		/// Physical field: [ Sort ].[SortBy]   type=String   Size=50   
		/// </summary>
		public string SortBy { get; set; }

		#endregion
	} 

	#endregion

}
