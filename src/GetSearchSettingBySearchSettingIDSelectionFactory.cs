namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Globalization;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System.Data.Common;
	/// <summary>
	/// ISelectionFactory implementation for GetSearchSettingBySearchSettingID
	/// </summary>
	internal sealed class GetSearchSettingBySearchSettingIDSelectionFactory : ISelectionFactory<System.Int64>,
		IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Construct the <see cref="DbCommand" /> used to select single or many <see cref="SearchSetting"/>.
		/// </summary>
		/// <param name="db">Database to use when creating DbCommand.</param>
		/// <param name="SearchSettingID">The value for the Search Setting I.D.</param>
		/// <returns>DbCommand used to select rows or single row from the database.</returns>
		public DbCommand ConstructSelectCommand(Database db,System.Int64 SearchSettingID)
		{
			// The procedure name must match the database; this command takes exactly one
			// parameter.
			DbCommand command = db.GetStoredProcCommand("GetSearchSettingBySearchSettingID");
			// The parameter name must match the one the mapper below accepts, or validation errors
			// naming it cannot be mapped.
			db.AddInParameter(command, "SearchSettingID", DbType.Int64, SearchSettingID);

			return command;
		}
		


		/// <summary>
		/// Maps a <see cref="SearchSetting"/> property name to a <see cref="DbCommand" /> parameter name.
		/// </summary>
		/// <param name="dbParameter">The name of the <see cref="DbParameter"/> in the command.</param>
		/// <returns>The name of the <see cref="SearchSetting"/> property. If the parameter cannot be mapped then
		/// ArgumentException is thrown.</returns>
		/// <exception cref="ArgumentException">Thrown when the business entity property could not be mapped.</exception>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Only this one name maps; the comparison is case-sensitive, so "searchSettingID"
			// would throw.
			if (dbParameter == "SearchSettingID")
			{
				return "SearchSettingID";
			}
			else
			{
				// Any other name the procedure reports in a validation error ends here as an
				// ArgumentException instead of a repository exception.
				throw new ArgumentException
					(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
					dbParameter);
			}
		}
	}
}
