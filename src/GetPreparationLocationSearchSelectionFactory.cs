using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;


using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Builds the paged search command and maps its parameter names back for validation errors.
	/// </summary>
	sealed class GetPreparationLocationSearchSelectionFactory : ISelectionFactory<GetPreparationLocationSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory<GetPreparationLocationSearchIdentity> Members

		public DbCommand ConstructSelectCommand(Database db, GetPreparationLocationSearchIdentity domainObject)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("GetPreparationLocationSearch");
			// Nullable values are passed as they are, unlike the insert and update factories,
			// which branch on null.
			db.AddInParameter(dbCommand, "active", DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCommand, "preparationLocationName", DbType.String, domainObject.PreparationLocationName);
			db.AddInParameter(dbCommand, "currentPage", DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCommand, "pageSize", DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCommand, "sortBy", DbType.String, domainObject.SortBy);

			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Returns the parameter name unchanged, so a validation error from search reports the
		/// lower-case name rather than the property name.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "active":
					// Map dbParameter named "active" as Property called "active";
					return "active";
				case "locationID":
					// Map dbParameter named "locationID" as Property called "locationID";
					return "locationID";
				case "preparationLocationName":
					// Map dbParameter named "preparationLocationName" as Property called "preparationLocationName";
					return "preparationLocationName";
				case "currentPage":
					// Map dbParameter named "currentPage" as Property called "currentPage";
					return "currentPage";
				case "pageSize":
					// Map dbParameter named "pageSize" as Property called "pageSize";
					return "pageSize";
				case "sortBy":
					// Map dbParameter named "sortBy" as Property called "sortBy";
					return "sortBy";
				// A parameter name the procedure reports but this switch does not list becomes an
				// ArgumentException. That replaces the validation exception the repository would
				// otherwise raise.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
