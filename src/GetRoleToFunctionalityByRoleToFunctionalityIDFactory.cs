/*
 * Fills a RoleToFunctionality entity from the row a data reader is positioned on, for results of
 * the lookup by RoleToFunctionalityID. Columns are located by name, so their order in the result
 * set does not matter, and the reader is neither advanced nor closed here.
 */
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetRoleToFunctionalityByRoleToFunctionalityIDFactory

	internal sealed class GetRoleToFunctionalityByRoleToFunctionalityIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality>
	{
		#region Construct

		/// <summary>
		/// Each property is set only when its column is non-null, so a row with a null Flags, for
		/// example, yields an entity whose Flags this method never touched.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality roleToFunctionality = new BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality();
			int ordinal;
			ordinal = reader.GetOrdinal("RoleToFunctionalityID");
			if (!reader.IsDBNull(ordinal))
			{
				// RoleToFunctionalityID, FunctionalityID, RoleID and Flags are read with GetInt32
				// and so must be 32-bit integer columns.
				roleToFunctionality.RoleToFunctionalityID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("FunctionalityID");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.FunctionalityID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("RoleID");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.RoleID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.Flags = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.LastUpdatedBy = reader.GetString(ordinal);
			}

			return roleToFunctionality;
		} 

		#endregion
	} 

	#endregion

}
