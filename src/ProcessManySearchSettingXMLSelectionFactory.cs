namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using System.Data.Common;
	/// <summary>
	/// ISelectionFactory implementation for ProcessManySearchSettingXML
	/// </summary>
	internal sealed class ProcessManySearchSettingXMLSelectionFactory : ISelectionFactory<System.String>,
		IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Construct the <see cref="DbCommand" /> used to select single or many <see cref="SearchSetting"/>.
		/// </summary>
		/// <param name="db">Database to use when creating DbCommand.</param>
		/// <param name="itemXML">The itemXML value of the parameter.</param>
		/// <returns>DbCommand used to select rows or single row from the database.</returns>
		public DbCommand ConstructSelectCommand(Database db,System.String itemXML)
		{
			// The whole batch goes in one XML string; this call is the only database round trip
			// for it.
			DbCommand command = db.GetStoredProcCommand("ProcessManySearchSettingXML");
			// Sent as DbType.String, so the XML travels as text and the procedure parses it.
			db.AddInParameter(command,"XML",DbType.String,itemXML);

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
			// Only "XML" maps, matched case-sensitively.
			if (dbParameter == "XML")
			{
				return "XML";
			}
			else
			{
				// Unlike the other mappers, the exception message here is just the parameter name.
				throw new ArgumentException(dbParameter);
			}
		}
	}
}
