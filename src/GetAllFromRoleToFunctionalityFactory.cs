/*
 * Fills one RoleToFunctionality business entity from a single row of a role-to-functionality
 * result set. Construct reads only the row the reader currently stands on and never calls Read, so
 * the caller moves through the rows and owns the reader. Columns are found by name, so their order
 * does not matter, but all eight named columns must exist in the result set.
 */
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetAllFromRoleToFunctionalityFactory

	internal class GetAllFromRoleToFunctionalityFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality>
	{
		#region Construct

		/// <summary>
		/// A column holding DBNull is skipped, so that property keeps the value the new entity
		/// starts with; a column missing from the result set makes GetOrdinal throw instead.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality roleToFunctionality = new BraveNor.LIMS.DAL.BusinessEntities.RoleToFunctionality();
			int ordinal;
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				// The typed getters expect matching column types: the two audit dates must be
				// date-time values and Flags and the IDs 32-bit integers.
				roleToFunctionality.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.Flags = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("FunctionalityID");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.FunctionalityID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("RoleID");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.RoleID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("RoleToFunctionalityID");
			if (!reader.IsDBNull(ordinal))
			{
				roleToFunctionality.RoleToFunctionalityID = reader.GetInt32(ordinal);
			}

			return roleToFunctionality;
		} 

		#endregion
	} 

	#endregion

}
