using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic; //Actually refer to GenericResources class
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Serves as an ISelectionFactory object for StatusType.
	/// </summary>
	internal sealed class GetStatusTypeSearchSelectionFactory : ISelectionFactory<GetStatusTypeSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructs the DbCommand for selecting stored entity data.
		/// </summary>
		/// <param name="db">The supplied database connection to use to construct the DbCommand.</param>
		/// <param name="domainObject">The supplied entity to use.</param>
		/// <returns>A DbCommand.</returns>
		public DbCommand ConstructSelectCommand(Database db, GetStatusTypeSearchIdentity domainObject)
		{
			// Parameters are bound by name. Null criteria are passed through as they are, and the
			// procedure decides what a null means.
			DbCommand selectSearchCommand = db.GetStoredProcCommand("GetStatusTypeSearch");

			// Reads the property under its own spelling. Renaming it requires changing this line
			// too.
			db.AddInParameter(selectSearchCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(selectSearchCommand, "statusTypeID", DbType.Int32, domainObject.StatusTypeID);
			db.AddInParameter(selectSearchCommand, "statusTypeFlags", DbType.Int32, domainObject.StatusTypeFlags);
			db.AddInParameter(selectSearchCommand, "statusTypeFlagsOperator", DbType.Int32, domainObject.StatusTypeFlagsOperator);
			db.AddInParameter(selectSearchCommand, "statusTypeName", DbType.String, domainObject.StatusTypeName);
			// Paging and sorting are handled in the procedure. This code applies no range checks
			// to page or size.
			db.AddInParameter(selectSearchCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(selectSearchCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(selectSearchCommand, "sortBy", DbType.String, domainObject.SortBy);

			return selectSearchCommand;
		}

		/// <summary>
		/// Maps a database parameter entity to a StatusType entity.
		/// </summary>
		/// <param name="dbParameter">The supplied database parameter entity.</param>
		/// <returns>A string that is the name of a StatusType.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Parameter names map back to the same names. Keep this list in step with the
			// parameters added above.
			switch (dbParameter)
			{
				case "locationID": return "locationID";
				case "currentPage": return "currentPage";
				case "pageSize": return "pageSize";
				case "sortBy": return "sortBy";
				case "statusTypeID": return "statusTypeID";
				case "statusTypeFlags": return "statusTypeFlags";
				case "statusTypeFlagsOperator": return "statusTypeFlagsOperator";
				case "statusTypeName": return "statusTypeName";
				// An unknown name throws with the resource message, replacing the validation
				// error.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
						GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
