/*
 * Creates the command for the GetAllFromUserProfile stored procedure without adding any parameter.
 * It pairs that command with a mapper used to translate parameter names from database errors.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;

	using Microsoft.Practices.EnterpriseLibrary.Data;

	using BraveNor.LIMS.DAL.DataAccess.Generic;

	[System.Diagnostics.CodeAnalysis.SuppressMessage("Blocker Code Smell", "S2437", Justification = "Integration with legacy SPs")]
	internal sealed class GetAllFromUserProfileSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Info Code Smell", "S2360", Justification = "Needed by LLBLGen")]
		public GetAllFromUserProfileSelectionFactory()
		{}

		#region ISelectionFactory Members

		/// <summary>
		/// The nullableIdentity argument is accepted but not used, so every call yields the same
		/// parameterless command.
		/// </summary>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			return db.GetStoredProcCommand("GetAllFromUserProfile");
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// No parameter exists to map, so any name passed in ends in an ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			throw new ArgumentException(GenericResources.InvalidParameterName.FormattedWith(), dbParameter);
		}
		#endregion
	}
}
