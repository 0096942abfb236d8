/*
 * Builds the InsertTrackingProcessTemplate command from a TrackingProcessTemplate. After the
 * command runs, SetNewID copies the database-generated TrackingProcessTemplateAutoID back onto the
 * entity. The repository's Add uses this factory, and HandleSqlException uses its parameter-name
 * map to turn a database validation error into a RepositoryValidationException that names the
 * entity property.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class TrackingProcessTemplateInsertFactory : IInsertFactory<TrackingProcessTemplate>
	{

		/// <summary>
		/// The auto ID is not sent as input. It comes back only through the output parameter added
		/// at the end, so callers need not set it before inserting.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, TrackingProcessTemplate trackingProcessTemplate)
		{
			DbCommand cmd = db.GetStoredProcCommand("InsertTrackingProcessTemplate");

			// The three ID values and Sequence are passed without a null check. Every later column
			// uses the no-value AddInParameter overload when its property is null.
			db.AddInParameter(cmd, "trackingProcessTemplateID", DbType.Int32, trackingProcessTemplate.TrackingProcessTemplateID);
			db.AddInParameter(cmd, "trackingProcessID", DbType.Int32, trackingProcessTemplate.TrackingProcessID);
			db.AddInParameter(cmd, "trackingChildProcessID", DbType.Int32, trackingProcessTemplate.TrackingChildProcessID);
			db.AddInParameter(cmd, "sequence", DbType.Int32, trackingProcessTemplate.Sequence);
			// For example, a null Flags adds a flags parameter with no value set, while a Flags of
			// 3 adds flags with the value 3.
			if (trackingProcessTemplate.Flags == null)
				db.AddInParameter(cmd, "flags", DbType.Int32);
			else
				db.AddInParameter(cmd, "flags", DbType.Int32, trackingProcessTemplate.Flags);
			if (trackingProcessTemplate.TrackingProcessTemplateName == null)
				db.AddInParameter(cmd, "trackingProcessTemplateName", DbType.String);
			else
				db.AddInParameter(cmd, "trackingProcessTemplateName", DbType.String, trackingProcessTemplate.TrackingProcessTemplateName);
			if (trackingProcessTemplate.LocationID == null)
				db.AddInParameter(cmd, "locationID", DbType.Int32);
			else
				db.AddInParameter(cmd, "locationID", DbType.Int32, trackingProcessTemplate.LocationID);
			if (trackingProcessTemplate.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", DbType.String);
			else
				db.AddInParameter(cmd, "createdBy", DbType.String, trackingProcessTemplate.CreatedBy);
			if (trackingProcessTemplate.CreatedOn == null)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, trackingProcessTemplate.CreatedOn);
			if (trackingProcessTemplate.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, trackingProcessTemplate.LastUpdatedBy);
			if (trackingProcessTemplate.LastUpdatedOn == null)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, trackingProcessTemplate.LastUpdatedOn);

			// Size 4 matches the 4-byte Int32 that the procedure writes back.
			db.AddOutParameter(cmd, "trackingProcessTemplateAutoID", DbType.Int32, 4);

			return cmd;
		}

		/// <summary>
		/// Meaningful only once the command has executed, because the output parameter holds no
		/// generated ID before then.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, TrackingProcessTemplate trackingProcessTemplate)
		{
			int newId = (int)db.GetParameterValue(command, "TrackingProcessTemplateAutoID");
			trackingProcessTemplate.TrackingProcessTemplateAutoID = newId;
		}
		
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Names are matched case-sensitively against the camel-cased parameter names above.
			// For example, "createdOn" maps to "CreatedOn", and any unlisted name throws
			// ArgumentException.
			switch (dbParameter)
			{
				case "trackingProcessTemplateAutoID":
					return "TrackingProcessTemplateAutoID";
				case "trackingProcessTemplateID":
					return "TrackingProcessTemplateID";
				case "trackingProcessID":
					return "TrackingProcessID";
				case "trackingChildProcessID":
					return "TrackingChildProcessID";
				case "sequence":
					return "Sequence";
				case "flags":
					return "Flags";
				case "trackingProcessTemplateName":
					return "TrackingProcessTemplateName";
				case "locationID":
					return "LocationID";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				default:
					throw new ArgumentException(String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);

			}
		}
	}
}
