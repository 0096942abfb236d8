/*
 * Supports the location search query. A parameter object carries the filters, paging values and
 * sort order; a selection factory sends them to the GetLocationSearch stored procedure; and a row
 * factory maps a result row with the full set of Location columns, DivisionID included. The
 * selection factory is also the mapper for parameter names reported in validation errors. In that
 * mapper every known name maps to itself except divisionID.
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
	internal class GetLocationSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Location>
	{
		/// <summary>
		/// Builds a Location from the reader's current row. Columns are looked up by name, so the
		/// order in which they are read here has no effect.
		/// </summary>
		public BraveNor.LIMS.DAL.BusinessEntities.Location Construct(System.Data.IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.Location domainObject = new BraveNor.LIMS.DAL.BusinessEntities.Location();
			// Each column is checked for NULL before its typed getter runs, since the getters
			// throw on DBNull. Each column listed here must exist in the result set, or GetOrdinal
			// throws.
			int activeOrdinal = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(activeOrdinal))
			{
				domainObject.Active = reader.GetBoolean(activeOrdinal);
			}
			int flagsOrdinal = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(flagsOrdinal))
			{
				domainObject.Flags = reader.GetInt32(flagsOrdinal);
			}
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(locationIDOrdinal))
			{
				domainObject.LocationID = reader.GetInt32(locationIDOrdinal);
			}
			int addressIDOrdinal = reader.GetOrdinal("AddressID");
			if(!reader.IsDBNull(addressIDOrdinal))
			{
				domainObject.AddressID = reader.GetInt32(addressIDOrdinal);
			}
			int locationNameOrdinal = reader.GetOrdinal("LocationName");
			if(!reader.IsDBNull(locationNameOrdinal))
			{
				domainObject.LocationName = reader.GetString(locationNameOrdinal);
			}
			int descriptionOrdinal = reader.GetOrdinal("Description");
			if(!reader.IsDBNull(descriptionOrdinal))
			{
				domainObject.Description = reader.GetString(descriptionOrdinal);
			}
			int timeZoneOrdinal = reader.GetOrdinal("TimeZone");
			if(!reader.IsDBNull(timeZoneOrdinal))
			{
				domainObject.TimeZone = reader.GetString(timeZoneOrdinal);
			}
			int locationAbbreviationOrdinal = reader.GetOrdinal("LocationAbbreviation");
			if(!reader.IsDBNull(locationAbbreviationOrdinal))
			{
				domainObject.LocationAbbreviation = reader.GetString(locationAbbreviationOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			}
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				domainObject.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(createdOnOrdinal))
			{
				domainObject.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			}
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(createdByOrdinal))
			{
				domainObject.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int currencyIDOrdinal = reader.GetOrdinal("CurrencyID");
			if(!reader.IsDBNull(currencyIDOrdinal))
			{
				domainObject.CurrencyID = reader.GetInt32(currencyIDOrdinal);
			}
			int globalCurrencyIDOrdinal = reader.GetOrdinal("GlobalCurrencyID");
			if(!reader.IsDBNull(globalCurrencyIDOrdinal))
			{
				domainObject.GlobalCurrencyID = reader.GetInt32(globalCurrencyIDOrdinal);
			}
			int connectionStringOrdinal = reader.GetOrdinal("ConnectionString");
			if(!reader.IsDBNull(connectionStringOrdinal))
			{
				domainObject.ConnectionString = reader.GetString(connectionStringOrdinal);
			}
			int wCFStringOrdinal = reader.GetOrdinal("WCFString");
			if(!reader.IsDBNull(wCFStringOrdinal))
			{
				domainObject.WCFString = reader.GetString(wCFStringOrdinal);
			}
			int isDirectCallOrdinal = reader.GetOrdinal("IsDirectCall");
			if(!reader.IsDBNull(isDirectCallOrdinal))
			{
				domainObject.IsDirectCall = reader.GetBoolean(isDirectCallOrdinal);
			}
			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(divisionIDOrdinal))
			{
				// GetInt16 needs a smallint column. An int column makes this throw
				// InvalidCastException instead of converting.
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

	/// <summary>
	/// Holds the search arguments the repository collects. Its eleven constructor arguments are
	/// copied into the properties of the same names.
	/// </summary>
	internal class GetLocationSearchIdentity
	{
		/// <summary>
		/// A null argument stays null in its property and is later passed to the procedure as such.
		/// What a null filter, page or sort value means is decided by the stored procedure, not
		/// here.
		/// </summary>
		public GetLocationSearchIdentity(
			System.Nullable<bool> active
			, System.Nullable<int> locationID
			, System.Nullable<int> addressID
			, System.Nullable<int> locationFlags
			, System.Nullable<int> locationFlagsOperator
			, string locationName
			, string description
			, System.Nullable<short> divisionID
			, System.Nullable<int> currentPage
			, System.Nullable<int> pageSize
			, string sortBy)
		{
			this.Active = active;
			this.LocationID = locationID;
			this.AddressID = addressID;
			this.LocationFlags = locationFlags;
			this.LocationFlagsOperator = locationFlagsOperator;
			this.LocationName = locationName;
			this.Description = description;
			this.DivisionID = divisionID;
			this.CurrentPage = currentPage;
			this.PageSize = pageSize;
			this.SortBy = sortBy;
		}
		public System.Nullable<bool> Active { get; set; }
		public System.Nullable<int> LocationID { get; set; }
		public System.Nullable<int> AddressID { get; set; }
		public System.Nullable<int> LocationFlags { get; set; }
		public System.Nullable<int> LocationFlagsOperator { get; set; }
		public string LocationName { get; set; }
		public string Description { get; set; }
		public string LocationAbbreviation { get; set; }
		public string TimeZone { get; set; }

		public System.Nullable<short> DivisionID { get; set; }
		public System.Nullable<int> CurrentPage { get; set; }
		public System.Nullable<int> PageSize { get; set; }
		public string SortBy { get; set; }
	}

	internal sealed class GetLocationSearchSelectionFactory : 
		ISelectionFactory<GetLocationSearchIdentity>, 
		IDbToBusinessEntityNameMapper
	{
		public GetLocationSearchSelectionFactory(){}
		/// <summary>
		/// Adds one parameter per search argument to the GetLocationSearch call, eleven in all,
		/// whether or not the value is null. Only the properties set by the identity's constructor
		/// are sent.
		/// </summary>
		public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetLocationSearchIdentity domainObject)
		{
			System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("GetLocationSearch");
			// The nullable values are passed straight through without a null branch, so an unset
			// filter reaches the procedure as a null parameter value.
			db.AddInParameter(cmd, "active", System.Data.DbType.Boolean, domainObject.Active);
			db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
			db.AddInParameter(cmd, "addressID", System.Data.DbType.Int32, domainObject.AddressID);
			db.AddInParameter(cmd, "locationFlags", System.Data.DbType.Int32, domainObject.LocationFlags);
			db.AddInParameter(cmd, "locationFlagsOperator", System.Data.DbType.Int32, domainObject.LocationFlagsOperator);
			db.AddInParameter(cmd, "description", System.Data.DbType.String, domainObject.Description);
			db.AddInParameter(cmd, "locationName", System.Data.DbType.String, domainObject.LocationName);
			// divisionID is sent as Int16 to match the short? property on the identity.
			db.AddInParameter(cmd, "divisionID", System.Data.DbType.Int16, domainObject.DivisionID);
			db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			return cmd;
		}

		/// <summary>
		/// Turns a parameter name from a validation error raised by GetLocationSearch into the name
		/// given to the caller. For example, locationName comes back as locationName, while
		/// divisionID comes back as DivisionID.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "active":
					return "active";
				case "addressID":
					return "addressID";
				case "locationID":
					return "locationID";
				case "locationFlags":
					return "locationFlags";
				case "locationFlagsOperator":
					return "locationFlagsOperator";
				case "description":
					return "description";
				case "locationName":
					return "locationName";
				case "currentPage":
					return "currentPage";
				case "pageSize":
					return "pageSize";
				case "sortBy":
					return "sortBy";
				case "divisionID":
					return "DivisionID";
				default:
					// The unknown name becomes the ArgumentException's paramName, while the
					// message is the InvalidParameterName resource formatted with the current
					// culture.
					throw new ArgumentException(string.Format(
						System.Globalization.CultureInfo.CurrentCulture,
						BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
