/*
 * Carries the FunctionalityID and RoleID pair that the matching selection factory sends as its two
 * stored procedure inputs.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity

	internal class GetRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity
	{
		private int functionalityIDField;
		private int roleIDField;

		#region Constructor

		/// <summary>
		/// Both values are set here and can still be changed later through the settable properties.
		/// </summary>
		public GetRoleToFunctionalityByFunctionalityIDAndByRoleIDIdentity(int functionalityIDField, int roleIDField)
		{
			this.functionalityIDField = functionalityIDField;
			this.roleIDField = roleIDField;
		} 

		#endregion

		#region Properties

		public int FunctionalityID
		{
			get
			{
				return functionalityIDField;
			}
			set
			{
				functionalityIDField = value;
			}
		}
		public int RoleID
		{
			get
			{
				return roleIDField;
			}
			set
			{
				roleIDField = value;
			}
		}
		#endregion
	} 

	#endregion

}
