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
	/// <summary>
	/// Reads one search result row into a Location; it requires the same eighteen columns as the
	/// location-ID lookup, including DivisionID as a smallint.
	/// </summary>
	internal class GetLocationSearchFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.Location>
	{
		public BraveNor.LIMS.DAL.BusinessEntities.Location Construct(System.Data.IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.Location domainObject = new BraveNor.LIMS.DAL.BusinessEntities.Location();
			// NULL columns are skipped, so a row with no value leaves that property unset.
			int ordinal = reader.GetOrdinal("Active");
			if(!reader.IsDBNull(ordinal))
			{
				domainObject.Active = reader.GetBoolean(ordinal);
			}
			int ordinal0 = reader.GetOrdinal("Flags");
			if(!reader.IsDBNull(ordinal0))
			{
				domainObject.Flags = reader.GetInt32(ordinal0);
			}
			int ordinal1 = reader.GetOrdinal("LocationID");
			if(!reader.IsDBNull(ordinal1))
			{
				domainObject.LocationID = reader.GetInt32(ordinal1);
			}
			int ordinal2 = reader.GetOrdinal("AddressID");
			if(!reader.IsDBNull(ordinal2))
			{
				domainObject.AddressID = reader.GetInt32(ordinal2);
			}
			int ordinal3 = reader.GetOrdinal("LocationName");
			if(!reader.IsDBNull(ordinal3))
			{
				domainObject.LocationName = reader.GetString(ordinal3);
			}
			int ordinal4 = reader.GetOrdinal("Description");
			if(!reader.IsDBNull(ordinal4))
			{
				domainObject.Description = reader.GetString(ordinal4);
			}
			int ordinal5 = reader.GetOrdinal("TimeZone");
			if(!reader.IsDBNull(ordinal5))
			{
				domainObject.TimeZone = reader.GetString(ordinal5);
			}
			int ordinal6 = reader.GetOrdinal("LocationAbbreviation");
			if(!reader.IsDBNull(ordinal6))
			{
				domainObject.LocationAbbreviation = reader.GetString(ordinal6);
			}
			int ordinal7 = reader.GetOrdinal("LastUpdatedOn");
			if(!reader.IsDBNull(ordinal7))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(ordinal7);
			}
			int ordinal8 = reader.GetOrdinal("LastUpdatedBy");
			if(!reader.IsDBNull(ordinal8))
			{
				domainObject.LastUpdatedBy = reader.GetString(ordinal8);
			}
			int ordinal9 = reader.GetOrdinal("CreatedOn");
			if(!reader.IsDBNull(ordinal9))
			{
				domainObject.CreatedOn = reader.GetDateTime(ordinal9);
			}
			int ordinal10 = reader.GetOrdinal("CreatedBy");
			if(!reader.IsDBNull(ordinal10))
			{
				domainObject.CreatedBy = reader.GetString(ordinal10);
			}
			int ordinal11 = reader.GetOrdinal("CurrencyID");
			if(!reader.IsDBNull(ordinal11))
			{
				domainObject.CurrencyID = reader.GetInt32(ordinal11);
			}
			int ordinal12 = reader.GetOrdinal("GlobalCurrencyID");
			if(!reader.IsDBNull(ordinal12))
			{
				domainObject.GlobalCurrencyID = reader.GetInt32(ordinal12);
			}
			int ordinal13 = reader.GetOrdinal("ConnectionString");
			if(!reader.IsDBNull(ordinal13))
			{
				domainObject.ConnectionString = reader.GetString(ordinal13);
			}
			int ordinal14 = reader.GetOrdinal("WCFString");
			if(!reader.IsDBNull(ordinal14))
			{
				domainObject.WCFString = reader.GetString(ordinal14);
			}
			int ordinal15 = reader.GetOrdinal("IsDirectCall");
			if(!reader.IsDBNull(ordinal15))
			{
				domainObject.IsDirectCall = reader.GetBoolean(ordinal15);
			}
			int ordinal16 = reader.GetOrdinal("DivisionID");
			if(!reader.IsDBNull(ordinal16))
			{
				domainObject.DivisionID = reader.GetInt16(ordinal16);
			}
			int ordinal17 = reader.GetOrdinal("ResponsibleUnit");
			if (!reader.IsDBNull(ordinal17))
			{
				domainObject.ResponsibleUnit = reader.GetString(ordinal17);
			}
			return domainObject;
		}
	}

	/// <summary>
	/// Carries every search filter plus paging and sorting as one argument, because
	/// ISelectionFactory takes a single identity value.
	/// </summary>
	internal class GetLocationSearchIdentity
	{
		/// <summary>
		/// A null filter is passed on as a null parameter; whether that means "no filter" is
		/// decided by the procedure.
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
		/// <summary>
		/// LocationAbbreviation and TimeZone are not set by the constructor and are not sent to the
		/// procedure.
		/// </summary>
		public string LocationAbbreviation { get; set; }
		public string TimeZone { get; set; }

		public System.Nullable<short> DivisionID { get; set; }
		public System.Nullable<int> CurrentPage { get; set; }
		public System.Nullable<int> PageSize { get; set; }
		public string SortBy { get; set; }
	}

	/// <summary>
	/// Builds the GetLocationSearch command and maps its parameter names for validation errors.
	/// </summary>
	internal sealed class GetLocationSearchSelectionFactory : 
		ISelectionFactory<GetLocationSearchIdentity>, 
		IDbToBusinessEntityNameMapper
	{
		public GetLocationSearchSelectionFactory(){}
		public System.Data.Common.DbCommand ConstructSelectCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, GetLocationSearchIdentity domainObject)
		{
			System.Data.Common.DbCommand cmd = db.GetStoredProcCommand("GetLocationSearch");
			// Nullable values are passed as they are, so an empty filter reaches the procedure as
			// a null parameter.
			db.AddInParameter(cmd, "active", System.Data.DbType.Boolean, domainObject.Active);
			db.AddInParameter(cmd, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
			db.AddInParameter(cmd, "addressID", System.Data.DbType.Int32, domainObject.AddressID);
			db.AddInParameter(cmd, "locationFlags", System.Data.DbType.Int32, domainObject.LocationFlags);
			db.AddInParameter(cmd, "locationFlagsOperator", System.Data.DbType.Int32, domainObject.LocationFlagsOperator);
			db.AddInParameter(cmd, "description", System.Data.DbType.String, domainObject.Description);
			db.AddInParameter(cmd, "locationName", System.Data.DbType.String, domainObject.LocationName);
			db.AddInParameter(cmd, "divisionID", System.Data.DbType.Int16, domainObject.DivisionID);
			// currentPage and pageSize control paging and sortBy the ordering; their meaning and
			// accepted values are set by the procedure.
			db.AddInParameter(cmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(cmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(cmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			return cmd;
		}

		/// <summary>
		/// Parameter names are returned unchanged except divisionID, which becomes DivisionID.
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
					// Unknown names raise ArgumentException with a resource message, unlike the
					// other mappers, which raise repository exceptions.
					throw new ArgumentException(string.Format(
						System.Globalization.CultureInfo.CurrentCulture,
						BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
