/*
 * Builds the UpdateSQCWorksheetSchedule stored procedure command from a SQCWorksheetSchedule
 * entity, declaring eleven typed input parameters. The key is always added with its value. Each
 * other property is added with its value when set, and through the overload that takes no value
 * when it is null, so the same eleven parameters are declared every time. The second method maps
 * the camel-cased parameter names back to entity properties. SQCWorksheetScheduleRepository.Save
 * passes this factory to HandleSqlException, which calls the mapping with the text before the
 * first colon of a validation error message.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Used to update existing SQCWorksheetSchedule rows in database 
	/// </summary>
	internal class SQCWorksheetScheduleUpdateFactory : IUpdateFactory<SQCWorksheetSchedule>
	{
		/// <summary>
		/// Holds no state, so a fresh instance per save, as the repository creates, has no side
		/// effects.
		/// </summary>
		public SQCWorksheetScheduleUpdateFactory() { }
		/// <summary>
		/// Create command to update given SQCWorksheetSchedule in database
		/// </summary>
		/// <param name="db">Database instance retrieved from connection manager</param>
		/// <param name="sQCWorksheetSchedule">SQCWorksheetSchedule that will be updated in database</param>
		public DbCommand ConstructUpdateCommand(Database db, SQCWorksheetSchedule sQCWorksheetSchedule)
		{
			DbCommand dbcommand = db.GetStoredProcCommand("UpdateSQCWorksheetSchedule");
			// The key is the only parameter added with no null branch.
			db.AddInParameter(dbcommand, "sQCWorksheetScheduleID", DbType.Int64,
				sQCWorksheetSchedule.SQCWorksheetScheduleID);
			// Every optional property follows this pattern: when the value is null, the parameter
			// is still declared with its type but given no value, instead of being left out of the
			// command.
			if (sQCWorksheetSchedule.Name == null)
			{
				db.AddInParameter(dbcommand, "name", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcommand, "name", DbType.String,
					sQCWorksheetSchedule.Name);
			}
			if (sQCWorksheetSchedule.Description == null)
			{
				db.AddInParameter(dbcommand, "description", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcommand, "description", DbType.String,
					sQCWorksheetSchedule.Description);
			}
			// Active is tested against null, so it is a nullable flag. A null produces a valueless
			// Boolean parameter rather than false.
			if (sQCWorksheetSchedule.Active == null)
			{
				db.AddInParameter(dbcommand, "active", DbType.Boolean);
			}
			else
			{
				db.AddInParameter(dbcommand, "active", DbType.Boolean,
					sQCWorksheetSchedule.Active);
			}
			if (sQCWorksheetSchedule.Flags == null)
			{
				db.AddInParameter(dbcommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbcommand, "flags", DbType.Int32,
					sQCWorksheetSchedule.Flags);
			}
			if (sQCWorksheetSchedule.LocationID == null)
			{
				db.AddInParameter(dbcommand, "locationID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(dbcommand, "locationID", DbType.Int32,
					sQCWorksheetSchedule.LocationID);
			}
			// DivisionID is sent as a 16-bit integer, matching the short? divisionID that the
			// repository's schedule search takes.
			if (sQCWorksheetSchedule.DivisionID == null)
			{
				db.AddInParameter(dbcommand, "divisionID", DbType.Int16);
			}
			else
			{
				db.AddInParameter(dbcommand, "divisionID", DbType.Int16,
					sQCWorksheetSchedule.DivisionID);
			}
			if (sQCWorksheetSchedule.CreatedBy == null)
			{
				db.AddInParameter(dbcommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcommand, "createdBy", DbType.String,
					sQCWorksheetSchedule.CreatedBy);
			}
			// The creation audit values are sent on update too. An entity saved with CreatedOn
			// unset sends that parameter with no value.
			if (sQCWorksheetSchedule.CreatedOn == null)
			{
				db.AddInParameter(dbcommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbcommand, "createdOn", DbType.DateTime,
					sQCWorksheetSchedule.CreatedOn);
			}
			if (sQCWorksheetSchedule.LastUpdatedBy == null)
			{
				db.AddInParameter(dbcommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbcommand, "lastUpdatedBy", DbType.String,
					sQCWorksheetSchedule.LastUpdatedBy);
			}
			if (sQCWorksheetSchedule.LastUpdatedOn == null)
			{
				db.AddInParameter(dbcommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(dbcommand, "lastUpdatedOn", DbType.DateTime,
					sQCWorksheetSchedule.LastUpdatedOn);
			}
			return dbcommand;
		}
		/// <summary>
		/// Map database parameter to business entity property for SQCWorksheetSchedule
		/// </summary>
		/// <param name="dbParameter">database parameter to map</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
		// Used when a database error names a parameter, so the caller can point at the matching
		// entity property. For example, "locationID" returns "LocationID".
		switch (dbParameter)
		  {
				case "sQCWorksheetScheduleID" :
					return "SQCWorksheetScheduleID";
				case "name" :
					return "Name";
				case "description" :
					return "Description";
				case "active" :
					return "Active";
				case "flags" :
					return "Flags";
				case "locationID" :
					return "LocationID";
				case "divisionID" :
					return "DivisionID";
				case "createdBy" :
					return "CreatedBy";
				case "createdOn" :
					return "CreatedOn";
				case "lastUpdatedBy" :
					return "LastUpdatedBy";
				case "lastUpdatedOn" :
					return "LastUpdatedOn";

				// Names are matched case-sensitively. Anything else, including "LocationID"
				// itself, raises ArgumentException with the unmatched name as the parameter name,
				// and the repository's validation handling would propagate that exception.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,
				                                               GenericResources.InvalidParameterName),
				                                 dbParameter);
			}
		}
	}

}
