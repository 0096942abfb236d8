/*
 * Builds the InsertPrecisionParameter stored procedure command from a PrecisionParameter, reads
 * back the generated key, and turns the procedure's camel-case parameter names into the entity's
 * property names. ConstructInsertCommand runs first. It adds one input parameter per entity
 * property plus an output parameter for the new ID. SetNewID only has a value to read once that
 * command has executed. The repository also hands this same instance to its SQL error handler,
 * which uses the mapper to name the property that a validation error refers to.
 */
using System;
using System.Data.Common;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class PrecisionParameterInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<PrecisionParameter>
	{
#region IDbToDataReaderNameMapper Members

		/// <summary>
		/// Parameters are added in a fixed order. Each one is added whether or not its property has
		/// a value, so the command always carries the full set of names.
		/// </summary>
		public DbCommand ConstructInsertCommand(Microsoft.Practices.EnterpriseLibrary.Data.Database db, PrecisionParameter precisionParameter)
		{
			DbCommand command = db.GetStoredProcCommand("InsertPrecisionParameter");

			// A null property uses the overload with no value argument. A non-null property passes
			// its value through.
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

			// DataType, EntryType and ListSource are sent as Int32, the same width the row factory
			// reads them back with.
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

			// Sequence and DivisionID use Int16, matching the GetInt16 calls the row factory uses
			// to read them back.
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

			// Flags is sent whole as one Int32. No bits are combined or masked here.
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

			if (precisionParameter.LastUpdatedBy == null)
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "lastUpdatedBy", System.Data.DbType.String, precisionParameter.LastUpdatedBy);

			// Audit users and timestamps are taken from the entity as the caller set them. Nothing
			// here fills in the current time or user.
			if (precisionParameter.LastUpdatedOn == null)
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "lastUpdatedOn", System.Data.DbType.DateTime, precisionParameter.LastUpdatedOn);

			if (precisionParameter.CreatedBy == null)
				db.AddInParameter(command, "createdBy", System.Data.DbType.String);
			else
				db.AddInParameter(command, "createdBy", System.Data.DbType.String, precisionParameter.CreatedBy);

			if (precisionParameter.CreatedOn == null)
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime);
			else
				db.AddInParameter(command, "createdOn", System.Data.DbType.DateTime, precisionParameter.CreatedOn);

			// The parent link is a 64-bit key, like the record's own ID.
			if (precisionParameter.ParentPrecisionParameterID == null)
				db.AddInParameter(command, "parentPrecisionParameterID", System.Data.DbType.Int64);
			else
				db.AddInParameter(command, "parentPrecisionParameterID", System.Data.DbType.Int64, precisionParameter.ParentPrecisionParameterID);


			// Declared as an 8-byte Int64 output, the size of the key, so the procedure can return
			// the new ID. Its value exists only after execution.
			db.AddOutParameter(command, "precisionParameterID", System.Data.DbType.Int64, 8);

			return command;
		}

		/// <summary>
		/// Call this after the insert command has executed. It reads the parameter named
		/// PrecisionParameterID from the command, unboxes it to Int64, and stores it on the same
		/// entity that supplied the inputs. A DBNull value would make the cast throw
		/// InvalidCastException.
		/// </summary>
		public void SetNewID(Microsoft.Practices.EnterpriseLibrary.Data.Database db, DbCommand command, PrecisionParameter precisionParameter)
		{
			Int64 precisionParameterID = (Int64) db.GetParameterValue(command, "PrecisionParameterID");
			precisionParameter.PrecisionParameterID = precisionParameterID;
		}

		/// <summary>
		/// Matches the camel-case names added above, including the output ID. For example,
		/// lastUpdatedOn becomes LastUpdatedOn. The switch is case-sensitive, and any unknown name
		/// throws ArgumentException with that name as the parameter name.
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
#endregion
	}


}
