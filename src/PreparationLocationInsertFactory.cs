/*
 * Builds the "InsertPreparationLocation" stored-procedure command from a PreparationLocation,
 * copies the database-assigned key back into the entity, and maps the procedure's parameter names
 * to property names for validation errors. SetNewID reads the output parameter declared in
 * ConstructInsertCommand, so it only finds a value after that command has been executed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;


using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	sealed class PreparationLocationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.PreparationLocation>
	{
		#region IInsertFactory<PreparationLocation> Members

		public DbCommand ConstructInsertCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.PreparationLocation preparationLocation)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("InsertPreparationLocation");

			// For each optional value, a null declares the parameter through the overload without
			// a value, and a non-null value is passed as is. For example, Active = true sends
			// active as a Boolean true.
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

			// LocationID is passed without a null check.
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, preparationLocation.LocationID);

			// Output parameter through which the procedure returns the new key; the mapper below
			// has no case for it.
			db.AddOutParameter(dbCommand, "preparationLocationID", DbType.Int32, preparationLocation.PreparationLocationID);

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

		/// <summary>
		/// The cast to int throws InvalidCastException if the output parameter comes back as
		/// DBNull.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.PreparationLocation preparationLocation)
		{
			int preparationLocationID = (int)db.GetParameterValue(command, "preparationLocationID");
			preparationLocation.PreparationLocationID = preparationLocationID;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Turns a camel-case parameter name into the matching property name, for example
		/// "preparationLocationName" into "PreparationLocationName".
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
				case "preparationLocationName":
					// Map dbParameter named "preparationLocationName" as Property called "PreparationLocationName";
					return "PreparationLocationName";
				// Unmapped names, including the output preparationLocationID, raise
				// ArgumentException with the name as ParamName.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
