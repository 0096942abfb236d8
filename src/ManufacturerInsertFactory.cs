/*
 * Builds the InsertManufacturer stored-procedure command from a Manufacturer, reads back the
 * generated ID and maps parameter names to property names. ConstructInsertCommand adds twelve
 * input parameters and one Int32 output parameter. SetNewID reads that output from the same
 * command object and writes it into the entity, so it is meaningful only after the command has
 * run.
 */
using System;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ManufacturerInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<Manufacturer>
	{
		public System.Data.Common.DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, Manufacturer manufacturer)
		{
			DbCommand command = db.GetStoredProcCommand("InsertManufacturer");
			// Each nullable field has two forms: when it is null the parameter is added with no
			// value, otherwise with the property's value. The same pattern repeats for every field
			// below except locationID and divisionID, which are added directly with whatever they
			// hold.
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

			if (!manufacturer.Active.HasValue)
			{
				db.AddInParameter(command, "active", System.Data.DbType.Boolean);
			}
			else
			{
				// Passing the nullable Active, once it is known to have a value, boxes its
				// underlying true or false.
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

			db.AddInParameter(command, "locationID", System.Data.DbType.Int32, manufacturer.LocationID);
			db.AddInParameter(command, "divisionID", System.Data.DbType.Int16, manufacturer.DivisionID);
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

			// The output parameter has size 4, the byte width of an Int32; it is the command's
			// only output and carries the new row's ID.
			db.AddOutParameter(command, "manufacturerID", System.Data.DbType.Int32, 4);
			return command;
		}

		/// <summary>
		/// Must run after the command has executed, because only then does the output parameter
		/// hold a value; the cast to Int32 throws if the value comes back as DBNull.
		/// </summary>
		public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, System.Data.Common.DbCommand command, BraveNor.LIMS.DAL.BusinessEntities.Manufacturer manufacturer)
		{
			Int32 manufacturerIDValue = (Int32)db.GetParameterValue(command, "ManufacturerID");
			manufacturer.ManufacturerID = manufacturerIDValue;
		}

		/// <summary>
		/// Covers every parameter the insert command carries, including the output manufacturerID,
		/// so a validation error on any of them can be tied to a property; unknown names throw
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
