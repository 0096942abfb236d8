/*
 * Builds the "UpdatePreparationLocation" stored-procedure command from a PreparationLocation. It
 * also maps the procedure's parameter names to property names when the repository reports a
 * validation error. It sends the same values as the insert factory, except that the key goes in as
 * an input parameter identifying the row to change.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;


using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	class PreparationLocationUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.PreparationLocation>
	{
		#region IUpdateFactory<PreparationLocation> Members

		public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.PreparationLocation preparationLocation)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdatePreparationLocation");

			// Each optional value is declared either through the value-less overload when null or
			// with its value, so every parameter name is added whatever the entity holds.
			if (preparationLocation.Active == null)
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbCommand, "active", DbType.Boolean, preparationLocation.Active);
			}

			if (preparationLocation.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, preparationLocation.CreatedBy);
			}

			if (preparationLocation.CreatedOn == null)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, preparationLocation.CreatedOn);
			}

			if (preparationLocation.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, preparationLocation.LastUpdatedBy);
			}

			if (preparationLocation.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, preparationLocation.LastUpdatedOn);
			}

			// LocationID and PreparationLocationID are sent without a null check.
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, preparationLocation.LocationID);

			// An input here, unlike the insert factory's output parameter, because it selects the
			// row to update.
			db.AddInParameter(dbCommand, "preparationLocationID", DbType.Int32, preparationLocation.PreparationLocationID);

			if (preparationLocation.PreparationLocationName == null)
			{
				db.AddInParameter(dbCommand, "preparationLocationName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "preparationLocationName", DbType.String, preparationLocation.PreparationLocationName);
			}

			return dbCommand;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Covers all eight parameter names above, so any of them named in a validation message
		/// maps to its property. For example, "preparationLocationID" gives
		/// "PreparationLocationID".
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "active":
					// Map dbParameter named "active" as Property called "Active";
					return "Active";
				case "createdBy":
					// Map dbParameter named "createdBy" as Property called "CreatedBy";
					return "CreatedBy";
				case "createdOn":
					// Map dbParameter named "createdOn" as Property called "CreatedOn";
					return "CreatedOn";
				case "lastUpdatedBy":
					// Map dbParameter named "lastUpdatedBy" as Property called "LastUpdatedBy";
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					// Map dbParameter named "lastUpdatedOn" as Property called "LastUpdatedOn";
					return "LastUpdatedOn";
				case "locationID":
					// Map dbParameter named "locationID" as Property called "LocationID";
					return "LocationID";
				case "preparationLocationID":
					// Map dbParameter named "preparationLocationID" as Property called "PreparationLocationID";
					return "PreparationLocationID";
				case "preparationLocationName":
					// Map dbParameter named "preparationLocationName" as Property called "PreparationLocationName";
					return "PreparationLocationName";
				// Any other name raises ArgumentException, with the name as ParamName and the
				// InvalidParameterName resource text as message.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
