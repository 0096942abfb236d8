using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>

	/// EquationTypeDeleteFactory.cs

	/// </summary>

	internal sealed class EquationTypeDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
	{
		#region Construct delete command

		/// <summary>

		/// Construct delete command.

		/// </summary>

		/// <param name="db">The DB.</param>

		/// <param name="equationTypeID">The equation type ID.</param>

		/// <returns>DbCommand.</returns>

		public DbCommand ConstructDeleteCommand(Database db,  int equationTypeID)
		{
			// Deletion is by ID alone; the procedure takes no concurrency value.
			DbCommand command = db.GetStoredProcCommand("DeleteEquationType");
			db.AddInParameter(command, "equationTypeID", DbType.Int32, equationTypeID);
			return command;
		}

		/// <summary>

		/// Map entity property name to database parameter name.

		/// </summary>

		/// <param name="dbParameter">The database parameter.</param>

		/// <returns>String.</returns>

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Returns the name in its parameter spelling, which the validation exception then
			// reports.
			if (dbParameter == "equationTypeID")
			{
				return "equationTypeID";
			}
			throw new ArgumentException(dbParameter);
		}
		#endregion
	}
}
