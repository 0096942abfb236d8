/*
 * Builds the InsertListEntry stored-procedure command from a ListEntry, reads the new key back
 * afterwards, and maps parameter names to properties for validation errors. ConstructInsertCommand
 * must run first and the command must be executed. SetNewID then reads listEntryID from that same
 * command instance and writes it onto the entity. Most fields go through the value-less
 * AddInParameter overload when null, while the two type and location IDs are always sent with
 * their values.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Provides an insert command factory...
	/// </summary>
	internal sealed class ListEntryInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ListEntry>
	{

		/// <summary>
		/// Initializes a new instance of the ListEntryInsertFactory class.
		/// </summary>
		public ListEntryInsertFactory()
		{
		}

		/// <summary>
		/// The ConstructInsertCommand method...
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, ListEntry listEntry)
		{
			// Every parameter added below binds to this procedure by name.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertListEntry");

			// The null test decides between the overload without a value and the one that passes
			// the property value. The same pattern repeats for each optional field.
			if (listEntry.CreatedBy == null)
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "createdBy", DbType.String, listEntry.CreatedBy);
			if (listEntry.CreatedOn == null)
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, listEntry.CreatedOn);
			if (listEntry.DisplayValue == null)
				db.AddInParameter(dbCommand, "displayValue", DbType.String);
			else
				db.AddInParameter(dbCommand, "displayValue", DbType.String, listEntry.DisplayValue);
			if (listEntry.Flags == null)
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "flags", DbType.Int32, listEntry.Flags);
			if (listEntry.LastUpdatedBy == null)
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, listEntry.LastUpdatedBy);
			if (listEntry.LastUpdatedOn == null)
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, listEntry.LastUpdatedOn);
			// listEntryID is registered as an output parameter so the procedure can return the key
			// it generates. Its name must stay "listEntryID" to match the lookup in SetNewID.
			db.AddOutParameter(dbCommand, "listEntryID", DbType.Int32, listEntry.ListEntryID);
			// ListTypeID and LocationID are added with no null branch, unlike the optional fields
			// around them.
			db.AddInParameter(dbCommand, "listTypeID", DbType.Int32, listEntry.ListTypeID);
			db.AddInParameter(dbCommand, "locationID", DbType.Int32, listEntry.LocationID);
			if (listEntry.Sequence == null)
				db.AddInParameter(dbCommand, "sequence", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "sequence", DbType.Int32, listEntry.Sequence);
			if (listEntry.StoreValue == null)
				db.AddInParameter(dbCommand, "storeValue", DbType.String);
			else
				db.AddInParameter(dbCommand, "storeValue", DbType.String, listEntry.StoreValue);
			if (listEntry.Description == null)
				db.AddInParameter(dbCommand, "description", DbType.String);
			else
				db.AddInParameter(dbCommand, "description", DbType.String, listEntry.Description);
			if (listEntry.ParentID == null)
				db.AddInParameter(dbCommand, "parentID", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "parentID", DbType.Int32, listEntry.ParentID);
			if (listEntry.DivisionID == null)
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16);
			else
				db.AddInParameter(dbCommand, "divisionID", DbType.Int16, listEntry.DivisionID);
			if (listEntry.OrdinalValue == null)
				db.AddInParameter(dbCommand, "ordinalValue", DbType.Int32);
			else
				db.AddInParameter(dbCommand, "ordinalValue", DbType.Int32, listEntry.OrdinalValue);
			return dbCommand;
		}

		/// <summary>
		/// The SetNewID method...
		/// </summary>
		public void SetNewID(Database db, DbCommand command, ListEntry listEntry)
		{
			// This must run after the command built above has executed, because the key exists
			// only as the output parameter's value. The cast to int requires the procedure to have
			// filled that parameter with an integer.
			int intId = (int)(db.GetParameterValue(command, "listEntryID"));
			// Writing the key onto the passed entity lets the caller see its new ID without
			// reloading it.
			listEntry.ListEntryID = intId;
		}

		/// <summary>
		/// The MapDbParameterToBusinessEntityProperty method...
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The cases cover the input parameters. For example, "sequence" maps to "Sequence", so
			// a SQL validation error on that parameter is reported against the entity property.
			switch (dbParameter)
			{
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "displayValue":
					return "DisplayValue";
				case "flags":
					return "Flags";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "listTypeID":
					return "ListTypeID";
				case "locationID":
					return "LocationID";
				case "sequence":
					return "Sequence";
				case "storeValue":
					return "StoreValue";
				case "description":
					return "Description";
				case "parentID":
					return "ParentID";
				case "divisionID":
					return "DivisionID";
				case "ordinalValue":
					return "OrdinalValue";
				// The output parameter "listEntryID" has no case, so a validation error naming it
				// lands here and raises ArgumentException.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
			}
		}

	}
}
