using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	///<summary>
	/// Factory for constructing an update command for a PrepAdmin business entity.
	///<summary>
	internal class PrepAdminUpdateFactory :
		IDbToBusinessEntityNameMapper,
		IUpdateFactory<BraveNor.LIMS.DAL.BusinessEntities.PrepAdmin>
	{
		///<summary>
		/// Constructor.
		///<summary>
		public PrepAdminUpdateFactory()
		{
			// Intentionally left blank.

		} // Constructor.

		///<summary>
		/// Constructs an update command for the given business entity.
		///<summary>
		///<param name="db">The database instance to use.</param>
		///<param name="prepAdmin">The PrepAdmin whose values should be used during the update.</param>
		///<returns><see cref="DbCommand"/> representing the update command.</returns>
		public DbCommand ConstructUpdateCommand(Database db, BraveNor.LIMS.DAL.BusinessEntities.PrepAdmin prepAdmin)
		{
			// The parameter names passed here must match the names UpdatePrepAdmin declares, and
			// the same names are the keys MapDbParameterToBusinessEntityProperty translates when a
			// validation error comes back.
			DbCommand dbCmd = db.GetStoredProcCommand("UpdatePrepAdmin");
			db.AddInParameter(dbCmd, "prepAdminID", System.Data.DbType.Int32, prepAdmin.PrepAdminID);

			// A null property still adds the parameter, only without a value, so the stored
			// procedure always receives the full parameter list whatever the entity holds.
			if (prepAdmin.PrepKey == null)
			{
				db.AddInParameter(dbCmd, "prepKey", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCmd, "prepKey", System.Data.DbType.String, prepAdmin.PrepKey);
			}

			if (prepAdmin.PrepValue == null)
			{
				db.AddInParameter(dbCmd, "prepValue", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCmd, "prepValue", System.Data.DbType.String, prepAdmin.PrepValue);
			}

			if (prepAdmin.CreatedBy == null)
			{
				db.AddInParameter(dbCmd, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCmd, "createdBy", System.Data.DbType.String, prepAdmin.CreatedBy);
			}

			// CreatedOn is compared with null, so an unset date is sent as a valueless parameter
			// rather than as a default DateTime.
			if (prepAdmin.CreatedOn == null)
			{
				db.AddInParameter(dbCmd, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCmd, "createdOn", System.Data.DbType.DateTime, prepAdmin.CreatedOn);
			}

			if (prepAdmin.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCmd, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(dbCmd, "lastUpdatedBy", System.Data.DbType.String, prepAdmin.LastUpdatedBy);
			}

			if (prepAdmin.LastUpdatedOn == null)
			{
				db.AddInParameter(dbCmd, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbCmd, "lastUpdatedOn", System.Data.DbType.DateTime, prepAdmin.LastUpdatedOn);
			}

			// LocationID is passed as it stands, with no null branch, unlike the string and date
			// fields above.
			db.AddInParameter(dbCmd, "locationID", System.Data.DbType.Int32, prepAdmin.LocationID);


			return dbCmd;
		} // ConstructUpdateCommand().

		///<summary>
		/// Maps the given database parameter name to its coresponding business entity property name.
		///<summary>
		///<param name="dbParameter">The name of the database parameter to be mapped.</param>
		///<returns>The name of the business entity property coresponding to the given database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Keys are the parameter names a stored procedure reports before the colon of a
			// validation message; lookup is case-sensitive.
			switch (dbParameter)
			{
				case "active":
					return "Active";
				case "prepAdminID":
					return "PrepAdminID";
				case "PrepAdminName":
					return "PrepAdminName";
				case "prepKey":
					return "PrepKey";
				case "prepValue":
					return "PrepValue";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";

				// Any name not listed ends in an ArgumentException, which replaces the validation
				// error being translated.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		} // MapDbParameterToBusinessEntityProperty().

	} // class
} // namespace
