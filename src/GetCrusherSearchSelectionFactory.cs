using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	///<summary>
	/// Factory for constructing a search command for specified critera.
	///<summary>
	internal sealed class GetCrusherSearchSelectionFactory :
		ISelectionFactory<GetCrusherSearchIdentity>,
		IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public GetCrusherSearchSelectionFactory() { }

		/// <summary>
		/// Constructs a select command for the given Id.
		/// </summary>
		/// <param name="db">The database instance to use.</param>
		/// <param name="domainObject">The object which holds all the unique identifying fields for the entity Crusher</param>
		/// <returns><see cref="DbCommand" /> representing the select command.</returns>
		public DbCommand ConstructSelectCommand(Database db, GetCrusherSearchIdentity domainObject)
		{
			// All seven parameters are added even when null, so GetCrusherSearch always receives
			// the full set.
			DbCommand dbCmd = db.GetStoredProcCommand("GetCrusherSearch");

			// Active is nullable; passing null sends the parameter with no value, and what that
			// means for the filter is left to the stored procedure.
			db.AddInParameter(dbCmd, "active", System.Data.DbType.Boolean, domainObject.Active);
			db.AddInParameter(dbCmd, "crusherName", System.Data.DbType.String, domainObject.CrusherName);
			db.AddInParameter(dbCmd, "crusherDescription", System.Data.DbType.String, domainObject.CrusherDescription);
			db.AddInParameter(dbCmd, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
			// Paging values reach the stored procedure unchecked; zero or negative sizes are not
			// rejected here.
			db.AddInParameter(dbCmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			db.AddInParameter(dbCmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);

			return dbCmd;
		} // ConstructSelectCommand().

		///<summary>
		/// Maps the given database parameter name to its coresponding business entity property name.
		///<summary>
		///<param name="dbParameter">The name of the database parameter to be mapped.</param>
		///<returns>The name of the business entity property coresponding to the given database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// "currentPage", "pageSize" and "sortBy" are not mapped, so a validation error naming
			// them throws an ArgumentException.
			switch (dbParameter)
			{
				case "active":
					return "Active";
				// This mapper returns lower-case "crusherID", unlike CrusherUpdateFactory, which
				// returns "CrusherID".
				case "crusherID":
					return "crusherID";
				case "crusherName":
					return "CrusherName";
				case "crusherDescription":
					return "CrusherDescription";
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
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		} // MapDbParameterToBusinessEntityProperty().
	} // class
} // namespace
