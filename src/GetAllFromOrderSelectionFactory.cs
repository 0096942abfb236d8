namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using System.Globalization;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	/// <summary>
	/// Builds the command that retrieves all orders.
	/// </summary>
	internal sealed class GetAllFromOrderSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<NullableIdentity> Members

		/// <summary>
		/// Constructs the select command.
		/// </summary>
		/// <returns>Database command.</returns>
		/// <param name="db">Database instance.</param>
		/// <param name="nullableIdentity">NullableIdentity instance.</param>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// No parameters are added and the identity argument is never read, so every call
			// returns the same full list.
			return db.GetStoredProcCommand("GetAllFromOrder");
		}
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Maps the database parameter to business entity property. 
		/// </summary>
		/// <returns>Business entity property as a string.</returns>
		/// <param name="dbParameter">Database parameter.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This command has no parameters, so every name passed in is rejected.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}
}
