namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// SelectionFactory for GetAllFromRepetitionType</summary>
	internal sealed class GetAllFromRepetitionTypeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Returns the command used to return a list of all RepetitionType objects</summary>
		/// <param name="db">Database on which to construct the selecting DbCommand</param>
		/// <param name="nullableIdentity">Not used.</param>
		/// <returns>Returns the command used to return a list of all RepetitionType objects</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The procedure takes no parameters, so the identity argument is ignored.
			return db.GetStoredProcCommand("GetAllFromRepetitionType");
		}

		/// <summary>
		/// Maps a stored procedure parameter to its appropriate business entity property</summary>
		/// <param name="dbParameter">DbParameter to be mapped.</param>
		/// <returns>N/A</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// This command has no parameters, so any name passed in, such as one from a validation
			// error, throws here.
			throw new ArgumentException(
				String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
				dbParameter);
		}
	}
}
