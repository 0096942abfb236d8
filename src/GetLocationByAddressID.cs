/*
 * Reads locations through the GetLocationByAddressID stored procedure. The selection factory
 * builds the procedure call from one address ID, and the domain factory turns a result row into a
 * Location; the repository hands both to its base-class FindOne. The same selection factory also
 * acts as the name mapper that the repository's error handling uses to translate a parameter name
 * reported by the database. That mapper accepts only addressID.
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
	internal sealed class GetLocationByAddressIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Location>
	{
		/// <summary>
		/// Fills one Location from the reader's current row. It never calls Read, so the caller
		/// must position the reader on a row before calling.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.Location Construct(System.Data.IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.Location domainObject = new BraveNor.LIMS.DAL.BusinessEntities.Location();
			// Columns are found by name, so their order in the result set doesn't matter, but a
			// column the query doesn't return makes GetOrdinal throw instead of being skipped.
			int activeOrdinal = reader.GetOrdinal("Active");
			// Every read is guarded because the typed getters throw on DBNull. A NULL column
			// leaves the property at whatever a new Location holds by default.
			if (!reader.IsDBNull(activeOrdinal))
			{
				// GetBoolean does not convert, so Active must come back as a bit column. The same
				// holds for the Int32, String and DateTime getters below, each of which needs a
				// matching column type.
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
			// DivisionID is not read here, unlike in the location-ID and search factories, so a
			// Location loaded by address keeps its default DivisionID.
			int responsibleUnitOrdinal = reader.GetOrdinal("ResponsibleUnit");
			if (!reader.IsDBNull(responsibleUnitOrdinal))
			{
				domainObject.ResponsibleUnit = reader.GetString(responsibleUnitOrdinal);
			}
			return domainObject;
		}
	}

	internal sealed class GetLocationByAddressIDSelectionFactory : 
		ISelectionFactory<int>,
		IDbToBusinessEntityNameMapper
	{
		public GetLocationByAddressIDSelectionFactory(){}
		/// <summary>
		/// The only input is the address ID, sent as an Int32 parameter named addressID. The mapper
		/// below recognises exactly that name, so renaming the parameter means changing both
		/// places.
		/// </summary>
		public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, int addressID)
		{
			System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("GetLocationByAddressID");
			db.AddInParameter(cmd, "addressID", System.Data.DbType.Int32, addressID);
			return cmd;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				// A name reported in a validation error is mapped to itself. Any other name throws
				// RepositoryException carrying that name.
				case "addressID":
					return "addressID";
				default:
					throw new RepositoryException(dbParameter);
			}
		}
	}
}
