using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	///<summary>
  /// Factory for constructing a search command for specified critera
  ///<summary>
	internal sealed class GetPrepAdminSearchSelectionFactory : ISelectionFactory<GetPrepAdminSearchIdentity>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public GetPrepAdminSearchSelectionFactory() { }

		/// <summary>
		/// Constructs a select command for the given Id.
		/// </summary>
		/// <param name="db">The database instance to use.</param>
		/// <param name="domainObject">The object which holds all the unique identifying fields 
		/// for the entity PrepAdmin</param>
		/// <returns><see cref="DbCommand" /> representing the select command.</returns>
		public DbCommand ConstructSelectCommand(Database db, GetPrepAdminSearchIdentity domainObject)
		{
			// Parameters are added even when their value is null, so GetPrepAdminSearch receives
			// all six on every call.
			DbCommand dbCmd = db.GetStoredProcCommand("GetPrepAdminSearch");

			db.AddInParameter(dbCmd, "prepAdminKey", System.Data.DbType.String, domainObject.PrepAdminKey);
			db.AddInParameter(dbCmd, "locationID", System.Data.DbType.Int32, domainObject.LocationID);
			db.AddInParameter(dbCmd, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
			db.AddInParameter(dbCmd, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
			// SortBy is passed as a plain string parameter; how it is applied to the ordering is
			// up to the stored procedure.
			db.AddInParameter(dbCmd, "sortBy", System.Data.DbType.String, domainObject.SortBy);
			db.AddInParameter(dbCmd, "multipleLocationIds", System.Data.DbType.String, domainObject.MultipleLocationIds);

			return dbCmd;
		} // ConstructSelectCommand().

		///<summary>
		/// Maps the given database parameter name to its coresponding business entity property name.
		///<summary>
		///<param name="dbParameter">The name of the database parameter to be mapped.</param>
		///<returns>The name of the business entity property coresponding to the given database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Keys must match the parameter names reported in validation messages from
			// GetPrepAdminSearch; "prepAdminKey", "currentPage", "pageSize" and "sortBy" are not
			// listed and would end in an ArgumentException.
			switch (dbParameter)
			{
				case "active":
					return "Active";
				case "PrepAdminID":
					return "PrepAdminID";
				case "PrepAdminName":
					return "PrepAdminName";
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
				case "multipleLocationIds":
					return "MultipleLocationIds";

				// An unmapped name throws an ArgumentException in place of the expected repository
				// validation exception.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		} // MapDbParameterToBusinessEntityProperty().
	} // class
} // namespace
