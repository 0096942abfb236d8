/*
 * Builds the UpdatePrecisionParameter stored procedure command from an existing
 * PrecisionParameter, and maps the procedure's parameter names back to entity properties. The
 * command first carries the record's own ID as an ordinary input, then one input per editable
 * property. These use the same names, order and types as the insert command, but there is no
 * output parameter and no step after execution. The repository passes this same instance to its
 * error handler, so a validation error that names a parameter is reported against the matching
 * property.
 */
using System;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class PrecisionParameterUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<PrecisionParameter>
	{
		/// <summary>
		/// The key is bound straight from the entity with no null test, unlike every other
		/// property, so the entity must already carry its ID when this is called.
		/// </summary>
		public DbCommand ConstructUpdateCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, PrecisionParameter precisionParameter)
		{
			DbCommand command = db.GetStoredProcCommand("UpdatePrecisionParameter");
			
			//	no verification on identity property
			db.AddInParameter(command, "precisionParameterID", System.Data.DbType.Int64, precisionParameter.PrecisionParameterID);
			
			// A null property is still added, only without a value, so the procedure receives the
			// full parameter list on every update.
			if (precisionParameter.Name == null)
				db.AddInParameter(command, "name", System.Data.DbType.String);
			else
				db.AddInParameter(command, "name", System.Data.DbType.String, precisionParameter.Name);
			
			if (precisionParameter.Caption == null)
				db.AddInParameter(command, "caption", System.Data.DbType.String);
			else
				db.AddInParameter(command, "caption", System.Data.DbType.String, precisionParameter.Caption);
			
			if (precisionParameter.FieldValue == null)
				db.AddInParameter(command, "fieldValue", System.Data.DbType.String);
			else
				db.AddInParameter(command, "fieldValue", System.Data.DbType.String, precisionParameter.FieldValue);
			
			// Integer-coded fields are sent as Int32, matching the GetInt32 reads in the row
			// factory.
			if (precisionParameter.DataType == null)
				db.AddInParameter(command, "dataType", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "dataType", System.Data.DbType.Int32, precisionParameter.DataType);
			
			if (precisionParameter.EntryType == null)
				db.AddInParameter(command, "entryType", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "entryType", System.Data.DbType.Int32, precisionParameter.EntryType);
			
			if (precisionParameter.ListSource == null)
				db.AddInParameter(command, "listSource", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "listSource", System.Data.DbType.Int32, precisionParameter.ListSource);
			
			// Sequence and DivisionID are Int16 on both the write side and the read side.
			if (precisionParameter.Sequence == null)
				db.AddInParameter(command, "sequence", System.Data.DbType.Int16);
			else
				db.AddInParameter(command, "sequence", System.Data.DbType.Int16, precisionParameter.Sequence);
			
			if (precisionParameter.BelongsTo == null)
				db.AddInParameter(command, "belongsTo", System.Data.DbType.String);
			else
				db.AddInParameter(command, "belongsTo", System.Data.DbType.String, precisionParameter.BelongsTo);
			
			if (precisionParameter.RecordID == null)
				db.AddInParameter(command, "recordID", System.Data.DbType.String);
			else
				db.AddInParameter(command, "recordID", System.Data.DbType.String, precisionParameter.RecordID);
			
			// Flags is sent whole as one Int32, with no bit handling here.
			if (precisionParameter.Flags == null)
				db.AddInParameter(command, "flags", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "flags", System.Data.DbType.Int32, precisionParameter.Flags);
			
			if (precisionParameter.Active == null)
				db.AddInParameter(command, "active", System.Data.DbType.Boolean);
			else
				db.AddInParameter(command, "active", System.Data.DbType.Boolean, precisionParameter.Active);
			
			if (precisionParameter.DivisionID == null)
				db.AddInParameter(command, "divisionID", System.Data.DbType.Int16);
			else
				db.AddInParameter(command, "divisionID", System.Data.DbType.Int16, precisionParameter.DivisionID);
			
			if (precisionParameter.LocationID == null)
				db.AddInParameter(command, "locationID", System.Data.DbType.Int32);
			else
				db.AddInParameter(command, "locationID", System.Data.DbType.Int32, precisionParameter.LocationID);
			
			// The update stamps are sent exactly as the entity holds them. Nothing here sets the
			// current user or time.
			if (precisionParameter.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, precisionParameter.LastUpdatedBy);
			
			if (precisionParameter.LastUpdatedOn == null)
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, precisionParameter.LastUpdatedOn);
			
			// CreatedBy and CreatedOn are sent on updates too. An entity that holds no value for
			// them sends those parameters without a value.
			if (precisionParameter.CreatedBy == null)
				db.AddInParameter(command, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "createdBy", System.Data.DbType.String, precisionParameter.CreatedBy);
			
			if (precisionParameter.CreatedOn == null)
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, precisionParameter.CreatedOn);
			
			// A null parent ID is added without a value. Otherwise the parent ID is bound as
			// Int64, the same width as the record key.
			if (precisionParameter.ParentPrecisionParameterID == null)
				db.AddInParameter(command, "parentPrecisionParameterID", System.Data.DbType.Int64);
			else
				db.AddInParameter(command, "parentPrecisionParameterID", System.Data.DbType.Int64, precisionParameter.ParentPrecisionParameterID);
			
			// The command is returned without being executed.
			return command;
		}
		
		/// <summary>
		/// Uses the same case-sensitive table as the insert factory, including
		/// precisionParameterID. Any other name throws ArgumentException, which the repository's
		/// handler lets propagate.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "precisionParameterID":
					return "PrecisionParameterID";
				case "name":
					return "Name";
				case "caption":
					return "Caption";
				case "fieldValue":
					return "FieldValue";
				case "dataType":
					return "DataType";
				case "entryType":
					return "EntryType";
				case "listSource":
					return "ListSource";
				case "sequence":
					return "Sequence";
				case "belongsTo":
					return "BelongsTo";
				case "recordID":
					return "RecordID";
				case "flags":
					return "Flags";
				case "active":
					return "Active";
				case "divisionID":
					return "DivisionID";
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
				case "parentPrecisionParameterID":
					return "ParentPrecisionParameterID";
				default:
					throw new ArgumentException( string.Format(System.Globalization.CultureInfo.CurrentCulture, BraveNor.LIMS.DAL.DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}

}
