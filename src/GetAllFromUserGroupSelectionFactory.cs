/*
 * Builds the command that calls the GetAllFromUserGroup stored procedure with no parameters. It
 * also supplies the name mapper that is used when that call reports an error.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;

	using Microsoft.Practices.EnterpriseLibrary.Data;

	using BraveNor.LIMS.DAL.DataAccess.Generic;

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Blocker Code Smell", "S2437", Justification = "Integration with legacy SPs")]
	internal sealed class GetAllFromUserGroupSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Info Code Smell", "S2360", Justification = "Needed by LLBLGen")]
		public GetAllFromUserGroupSelectionFactory()
		{}

		#region ISelectionFactory Members

		/// <summary>
		/// The identity argument is never read, and the command carries no parameters.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromUserGroup");
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// The command has no parameters to match against, so every name is rejected with an
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(GenericResources.InvalidParameterName.FormattedWith(), dbParameter);
		}
		#endregion
	}
}
