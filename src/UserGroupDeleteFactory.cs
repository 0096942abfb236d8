/*
 * Builds the command for the DeleteUserGroup procedure from a user group id. When the database
 * reports a validation error on its one parameter, it maps that name back to the UserGroupID
 * property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;

	using Microsoft.Practices.EnterpriseLibrary.Data;

	using BraveNor.LIMS.DAL.DataAccess.Generic;

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Blocker Code Smell", "S2437", Justification = "Integration with legacy SPs")]
	internal sealed class UserGroupDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Info Code Smell", "S2360", Justification = "Needed by LLBLGen")]
		public UserGroupDeleteFactory()
		{}

		#region IDeleteFactory Members

		public DbCommand ConstructDeleteCommand(Database db, int UserGroupID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteUserGroup");

			// Spelling matters here: the mapper below compares against this exact string. A
			// validation message naming UserGroupID therefore maps, while one naming userGroupID
			// would throw.
			db.AddInParameter(dbCommand, "UserGroupID", DbType.Int32, UserGroupID);
			return dbCommand;
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			if ("UserGroupID".Equals(dbParameter))
			{
				return "UserGroupID";
			}
			throw new ArgumentException(GenericResources.InvalidParameterName.FormattedWith(), dbParameter);
		}
		#endregion
	}
}
