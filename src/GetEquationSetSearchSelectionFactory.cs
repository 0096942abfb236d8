/*
 * Builds the GetEquationSetSearch command from a GetEquationSetSearchIdentity, adding nine inputs
 * and passing each value straight through, whether null or not. Its mapper names the property
 * behind a parameter when the repository reports a validation error. It recognizes only six names,
 * and locationID is the only one of them this command sends.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>

	/// GetEquationSetSearchSelectionFactory.cs

	/// </summary>

	internal sealed class GetEquationSetSearchSelectionFactory : ISelectionFactory<GetEquationSetSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region Construct Select command methods

		/// <summary>

		/// Construct select command.

		/// </summary>

		/// <param name="db">The DB.</param>

		/// <param name="domainObject">The domain object.</param>

		/// <returns>DbCommand.</returns>

		public DbCommand ConstructSelectCommand(Database db, GetEquationSetSearchIdentity domainObject)
		{
			DbCommand command = db.GetStoredProcCommand("GetEquationSetSearch");
			// Unlike the insert and update factories, there is no null branch here; each value is
			// passed even when it is null.
			db.AddInParameter(command, "active", DbType.Int32, domainObject.Active);
			db.AddInParameter(command, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(command, "equationSetID", DbType.Int32, domainObject.EquationSetID);
			db.AddInParameter(command, "instrumentID", DbType.Int32, domainObject.InstrumentID);
			db.AddInParameter(command, "equationSetName", DbType.String, domainObject.EquationSetName);
			db.AddInParameter(command, "equationDescription", DbType.String, domainObject.EquationDescription);
			db.AddInParameter(command, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(command, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(command, "sortBy", DbType.String, domainObject.SortBy);
			return command;
		}

		/// <summary>

		/// Map entity property name to database parameter name.

		/// </summary>

		/// <param name="dbParameter">The database parameter.</param>

		/// <returns>String.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Example: flags maps to Flags, while sortBy or currentPage falls to the default case.
			switch (dbParameter)
			{
				case "flags":
					return "Flags";
				case "locationID":
					return "LocationID";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				default:
					// The ArgumentException gets a resource message formatted with the current
					// culture, and dbParameter as its parameter name.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
