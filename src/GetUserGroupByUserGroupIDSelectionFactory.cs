/*
 * Builds the command for the GetUserGroupByUserGroupID procedure, passing the requested id as its
 * only input. When the database reports a validation error, it maps that parameter's name back to
 * the entity property.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Data.Common;

	using Microsoft.Practices.EnterpriseLibrary.Data;

	using BraveNor.LIMS.DAL.DataAccess.Generic;

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Blocker Code Smell", "S2437", Justification = "Integration with legacy SPs")]
	internal sealed class GetUserGroupByUserGroupIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Info Code Smell", "S2360", Justification = "Needed by LLBLGen")]
		public GetUserGroupByUserGroupIDSelectionFactory()
		{}

		#region ISelectionFactory Members

		public DbCommand ConstructSelectCommand(Database db, int UserGroupID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetUserGroupByUserGroupID");
			// This parameter name must match the name the mapper below accepts, because error
			// names are mapped by an exact, case-sensitive comparison.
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
