/*
 * Reads one location by its ID through the GetLocationByLocationID stored procedure. The selection
 * factory builds the call from the ID, and the domain factory maps the returned row to a Location;
 * the repository passes both to its base-class FindOne. This row factory reads the same columns as
 * the address lookup plus DivisionID. The selection factory also acts as the mapper for names
 * carried in database errors.
 */
using System;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetLocationByLocationIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Location>
	{
		/// <summary>
		/// Maps the reader's current row to a new Location without moving the reader. Advancing the
		/// reader and deciding how many rows to read are left to the caller.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.Location Construct(System.Data.IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.Location domainObject = new BraveNor.LIMS.DAL.BusinessEntities.Location();
			// The lookup by column name means a missing column throws rather than being ignored.
			// Any change to the procedure's select list must keep these names.
			int activeOrdinal = reader.GetOrdinal("Active");
			// A NULL leaves the property at the default of a new Location. Reading it with a typed
			// getter would throw, which is why each column is checked first.
			if (!reader.IsDBNull(activeOrdinal))
			{
				domainObject.Active = reader.GetBoolean(activeOrdinal);
			}
			int addressIDOrdinal = reader.GetOrdinal("AddressID");
			if (!reader.IsDBNull(addressIDOrdinal))
			{
				domainObject.AddressID = reader.GetInt32(addressIDOrdinal);
			}
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
			{
				domainObject.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
			{
				domainObject.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
			int descriptionOrdinal = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(descriptionOrdinal))
			{
				domainObject.Description = reader.GetString(descriptionOrdinal);
			}
			int timeZoneOrdinal = reader.GetOrdinal("TimeZone");
			if (!reader.IsDBNull(timeZoneOrdinal))
			{
				domainObject.TimeZone = reader.GetString(timeZoneOrdinal);
			}
			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
			{
				domainObject.Flags = reader.GetInt32(flagsOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				domainObject.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
			{
				domainObject.LocationID = reader.GetInt32(locationIDOrdinal);
			}
			int locationNameOrdinal = reader.GetOrdinal("LocationName");
			if (!reader.IsDBNull(locationNameOrdinal))
			{
				domainObject.LocationName = reader.GetString(locationNameOrdinal);
			}
			int locationAbbreviationOrdinal = reader.GetOrdinal("LocationAbbreviation");
			if (!reader.IsDBNull(locationAbbreviationOrdinal))
			{
				domainObject.LocationAbbreviation = reader.GetString(locationAbbreviationOrdinal);
			}
			int currencyIDOrdinal = reader.GetOrdinal("CurrencyID");
			if (!reader.IsDBNull(currencyIDOrdinal))
			{
				domainObject.CurrencyID = reader.GetInt32(currencyIDOrdinal);
			}
			int globalCurrencyIDOrdinal = reader.GetOrdinal("GlobalCurrencyID");
			if (!reader.IsDBNull(globalCurrencyIDOrdinal))
			{
				domainObject.GlobalCurrencyID = reader.GetInt32(globalCurrencyIDOrdinal);
			}
			int connectionStringOrdinal = reader.GetOrdinal("ConnectionString");
			if (!reader.IsDBNull(connectionStringOrdinal))
			{
				domainObject.ConnectionString = reader.GetString(connectionStringOrdinal);
			}
			int wCFStringOrdinal = reader.GetOrdinal("WCFString");
			if (!reader.IsDBNull(wCFStringOrdinal))
			{
				domainObject.WCFString = reader.GetString(wCFStringOrdinal);
			}
			int isDirectCallOrdinal = reader.GetOrdinal("IsDirectCall");
			if (!reader.IsDBNull(isDirectCallOrdinal))
			{
				domainObject.IsDirectCall = reader.GetBoolean(isDirectCallOrdinal);
			}
			// DivisionID is read with GetInt16, so the column must be smallint. An int column
			// throws InvalidCastException rather than being narrowed.
			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDOrdinal))
			{
				domainObject.DivisionID = reader.GetInt16(divisionIDOrdinal);
			}
			int responsibleUnitOrdinal = reader.GetOrdinal("ResponsibleUnit");
			if (!reader.IsDBNull(responsibleUnitOrdinal))
			{
				domainObject.ResponsibleUnit = reader.GetString(responsibleUnitOrdinal);
			}
			return domainObject;
		}
	}

	internal sealed class GetLocationByLocationIDSelectionFactory : 
		ISelectionFactory<int>,
		IDbToBusinessEntityNameMapper
	{
		public GetLocationByLocationIDSelectionFactory(){}

		/// <summary>
		/// Builds the GetLocationByLocationID call with a single Int32 input named locationID. Only
		/// that name is handled by the mapper below.
		/// </summary>
		public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int locationID)
		{
			System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("GetLocationByLocationID");
			db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, locationID);
			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Used by the repository to turn the parameter name in a validation error into a name
			// for the caller. Here locationID maps to itself, and any other name throws
			// RepositoryFailureException with that name.
			switch(dbParameter)
			{
				case "locationID":
					return "locationID";
				default:
					throw new RepositoryFailureException(dbParameter);
			}
		}
	}
}
