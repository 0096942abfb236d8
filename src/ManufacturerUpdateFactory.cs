/*
 * Builds the UpdateManufacturer stored-procedure command from a Manufacturer and maps its
 * parameter names to entity property names for error reporting. The command carries the ID plus
 * the same twelve value parameters as the insert command, and has no output parameter. The
 * repository's Save passes this factory to the base Save and hands it to HandleSqlException on
 * failure.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ManufacturerUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<Manufacturer>
	{
		public System.Data.Common.DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Manufacturer manufacturer)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateManufacturer");
			// ManufacturerID is sent first and without a null branch, unlike most fields below; it
			// is the only key the command carries.
			db.AddInParameter(command, "manufacturerID", System.Data.DbType.Int32, manufacturer.ManufacturerID);
			// A null reference property adds the parameter with no value, and a non-null one adds
			// it with the value.
			if (manufacturer.ManufacturerName == null)
			{
				db.AddInParameter(command, "manufacturerName", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "manufacturerName", System.Data.DbType.String, manufacturer.ManufacturerName);
			}

			if (manufacturer.ManufacturerDescription == null)
			{
				db.AddInParameter(command, "manufacturerDescription", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "manufacturerDescription", System.Data.DbType.String, manufacturer.ManufacturerDescription);
			}

			if (manufacturer.ManufacturerCode == null)
			{
				db.AddInParameter(command, "manufacturerCode", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "manufacturerCode", System.Data.DbType.String, manufacturer.ManufacturerCode);
			}

			if (manufacturer.ManufacturerType == null)
			{
				db.AddInParameter(command, "manufacturerType", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "manufacturerType", System.Data.DbType.String, manufacturer.ManufacturerType);
			}

			// For nullable value types the test is HasValue rather than a null comparison, with
			// the same effect.
			if (!manufacturer.Active.HasValue)
			{
				db.AddInParameter(command, "active", System.Data.DbType.Boolean);
			}
			else
			{
				db.AddInParameter(command, "active", System.Data.DbType.Boolean, manufacturer.Active);
			}

			if (!manufacturer.Flags.HasValue)
			{
				db.AddInParameter(command, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(command, "flags", System.Data.DbType.Int32, manufacturer.Flags);
			}

			// LocationID and DivisionID skip the null split and are added with whatever they hold.
			db.AddInParameter(command, "locationID", System.Data.DbType.Int32, manufacturer.LocationID);
			db.AddInParameter(command, "divisionID", System.Data.DbType.Int16, manufacturer.DivisionID);
			// CreatedOn is sent on update as well, so the entity's value reaches the procedure on
			// every save.
			if (!manufacturer.CreatedOn.HasValue)
			{
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, manufacturer.CreatedOn);
			}

			if (manufacturer.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "createdBy", System.Data.DbType.String, manufacturer.CreatedBy);
			}

			if (!manufacturer.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, manufacturer.LastUpdatedOn);
			}

			if (manufacturer.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, manufacturer.LastUpdatedBy);
			}

			return command;
		}

		/// <summary>
		/// Maps each parameter of the update command, which starts with a lower-case letter, to its
		/// property name; for example 'createdBy' maps to 'CreatedBy'. Unknown names throw
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "manufacturerID":
					return "ManufacturerID";
				case "manufacturerName":
					return "ManufacturerName";
				case "manufacturerDescription":
					return "ManufacturerDescription";
				case "manufacturerCode":
					return "ManufacturerCode";
				case "manufacturerType":
					return "ManufacturerType";
				case "active":
					return "Active";
				case "flags":
					return "Flags";
				case "locationID":
					return "LocationID";
				case "divisionID":
					return "DivisionID";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
			}
			throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
