/*
 * Prepares the InsertLocation stored-procedure call from a Location and copies the generated ID
 * back into it. ConstructInsertCommand adds one input per Location field plus an output parameter
 * named locationID. SetNewID reads that output, so it must run only after the command has been
 * executed. The mapper translates the camel-case parameter names used here into Location property
 * names for validation errors.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class LocationInsertFactory : 
		IDbToBusinessEntityNameMapper,
		IInsertFactory<BraveNor.LIMS.DAL.BusinessEntities.Location>
	{
		public LocationInsertFactory(){}
		/// <summary>
		/// Active and AddressID are added directly, with no null branch. Every other field goes
		/// through a null check so that its parameter is present either way.
		/// </summary>
		public System.Data.Common.DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, BraveNor.LIMS.DAL.BusinessEntities.Location location)
		{
			System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("InsertLocation");
			db.AddInParameter(cmd, "active", System.Data.DbType.Boolean, location.Active);
			db.AddInParameter(cmd, "addressID", System.Data.DbType.Int32, location.AddressID);
			// For a missing reference value, the overload without a value adds the named parameter
			// with no value supplied. The procedure therefore still receives a createdBy
			// parameter. The same pattern repeats for each string field below.
			if(location.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, location.CreatedBy);
			}
			// Nullable fields use HasValue in the same way. An unset CreatedOn adds createdOn
			// without a value instead of skipping it.
			if(!location.CreatedOn.HasValue)
			{
				db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, location.CreatedOn);
			}
			if(location.Description == null)
			{
				db.AddInParameter(cmd, "description", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "description", System.Data.DbType.String, location.Description);
			}
			if(!location.Flags.HasValue)
			{
				db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, location.Flags);
			}
			if(location.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, location.LastUpdatedBy);
			}
			if(!location.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, location.LastUpdatedOn);
			}
			if(location.LocationAbbreviation == null)
			{
				db.AddInParameter(cmd, "locationAbbreviation", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "locationAbbreviation", System.Data.DbType.String, location.LocationAbbreviation);
			}
			// locationID is an output parameter, so the procedure's new ID comes back through the
			// command rather than the result set. The fourth argument of AddOutParameter is the
			// parameter size, not a value.
			db.AddOutParameter(cmd, "locationID", System.Data.DbType.Int32, location.LocationID);
			if(location.LocationName == null)
			{
				db.AddInParameter(cmd, "locationName", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "locationName", System.Data.DbType.String, location.LocationName);
			}
			if(location.TimeZone == null)
			{
				db.AddInParameter(cmd, "timeZone", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "timeZone", System.Data.DbType.String, location.TimeZone);
			}
			if(!location.CurrencyID.HasValue)
			{
				db.AddInParameter(cmd, "currencyID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "currencyID", System.Data.DbType.Int32, location.CurrencyID);
			}
			if(!location.GlobalCurrencyID.HasValue)
			{
				db.AddInParameter(cmd, "globalCurrencyID", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "globalCurrencyID", System.Data.DbType.Int32, location.GlobalCurrencyID);
			}
			if(location.ConnectionString == null)
			{
				db.AddInParameter(cmd, "connectionString", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "connectionString", System.Data.DbType.String, location.ConnectionString);
			}
			if(location.WCFString == null)
			{
				db.AddInParameter(cmd, "wcfString", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "wcfString", System.Data.DbType.String, location.WCFString);
			}
			if(!location.IsDirectCall.HasValue)
			{
				db.AddInParameter(cmd, "isDirectCall", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(cmd, "isDirectCall", System.Data.DbType.Boolean, location.IsDirectCall);
			}
			if (!location.DivisionID.HasValue)
			{
				db.AddInParameter(cmd, "divisionID", System.Data.DbType.Int16);
			}
			else
			{
				db.AddInParameter(cmd, "divisionID", System.Data.DbType.Int16, location.DivisionID);
			}
			if (location.ResponsibleUnit == null)
			{
				db.AddInParameter(cmd, "responsibleUnit", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "responsibleUnit", System.Data.DbType.String, location.ResponsibleUnit);
			}
			return cmd;
		}

		/// <summary>
		/// Call this only after the insert command built above has run. It writes the generated ID
		/// into the same Location that was passed in.
		/// </summary>
		public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Data.Common.DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.Location location)
		{
			// The unboxing cast needs the output to hold an int. A DBNull output would make it
			// throw InvalidCastException.
			int parameterValue = (int)db.GetParameterValue(command, "locationID");
			location.LocationID = parameterValue;
		}

		/// <summary>
		/// Maps each camel-case parameter name to its Location property. For example, a validation
		/// error naming wcfString is reported against WCFString.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "active":
					return "Active";
				case "addressID":
					return "AddressID";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "description":
					return "Description";
				case "flags":
					return "Flags";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationAbbreviation":
					return "LocationAbbreviation";
				case "locationName":
					return "LocationName";
				case "timeZone":
					return "TimeZone";
				case "currencyID":
					return "CurrencyID";
				case "globalCurrencyID":
					return "GlobalCurrencyID";
				case "connectionString":
					return "ConnectionString";
				case "wcfString":
					return "WCFString";
				case "isDirectCall":
					return "IsDirectCall";
				case "divisionID":
					return "DivisionID";
				case "responsibleUnit":
					return "ResponsibleUnit";
				default:
					// A name outside the eighteen above throws RepositoryException carrying that
					// name.
					throw new RepositoryException(dbParameter);
			}
		}
	}
}
