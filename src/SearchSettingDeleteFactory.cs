namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using System.Globalization;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System.Data.Common;
	/// <summary>
	/// Class that constructs an IDbCommand that can be used to delete a database entry.
	/// </summary>
	internal sealed class SearchSettingDeleteFactory : IDeleteFactory<System.Int64>,
		IDbToBusinessEntityNameMapper
	{

		/// <summary>
		/// Constructs an IDbCommand that be used to delete a row from the database.
		/// </summary>
		/// <param name="db">Database to use when constructing commmand from stored procedures.</param>
		/// <param name="SearchSettingID">The search setting ID parameter of the row.</param>
		/// <returns>An IDbCommand that can be used to delete the specified row.</returns>
		public DbCommand ConstructDeleteCommand(Database db,System.Int64 SearchSettingID)
		{
			// Deletes by key alone; no row version is sent with the delete.
			DbCommand command = db.GetStoredProcCommand("DeleteSearchSetting");
			// The name must match the mapper below so validation errors from the procedure can be
			// mapped.
			db.AddInParameter(command,"SearchSettingID",DbType.Int64,SearchSettingID);
			return command;
		}
		
		/// <summary>
		/// Maps a <see cref="SearchSetting"/> property name to a parameter in <see cref="DbCommand" />.
		/// </summary>
		/// <param name="dbParameter">The name of the <see cref="DbParameter"/> in the command.</param>
		/// <returns>The name of the <see cref="SearchSetting"/> property. If the parameter cannot be mapped then
		/// ArgumentException is thrown.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Case-sensitive match against the name added above.
			if (dbParameter == "SearchSettingID")
			{
				return "SearchSettingID";
			}
			else
			{
				throw new ArgumentException
					(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
					dbParameter);
			}
		}
	}
}
