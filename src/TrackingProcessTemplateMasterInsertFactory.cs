/*
 * Builds the command for the InsertTrackingProcessTemplateMaster stored procedure from a
 * TrackingProcessTemplateMaster. After the command has run, SetNewID copies the new ID from the
 * output parameter back onto the same entity. ConstructInsertCommand adds one output and nine
 * input parameters, and the mapper has a case for each of those ten camelCase names, so a
 * validation error naming any of them maps to a property. The calls must come in order (build,
 * execute, then SetNewID), since an output value exists only after execution.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <remarks>
	/// Generated on 1/27/2021 3:17:52 PM
	/// </remarks>
	internal sealed class TrackingProcessTemplateMasterInsertFactory : IDbToBusinessEntityNameMapper
		, IInsertFactory<TrackingProcessTemplateMaster>
	{

		#region IInsertFactory<TrackingProcessTemplateMaster> Members

		/// <summary>
		/// The new ID comes back through an output parameter. The name checks in the branches below send
		/// null either way, so both paths send the same value.
		/// </summary>
		public DbCommand ConstructInsertCommand(Database db, TrackingProcessTemplateMaster trackingProcessTemplateMaster)
		{
			DbCommand command = db.GetStoredProcCommand("InsertTrackingProcessTemplateMaster");

			// Size 4 is the byte width of an Int32. The parameter is added first and carries no
			// input value.
			db.AddOutParameter(command, "trackingProcessTemplateID", DbType.Int32, 4);

			if (trackingProcessTemplateMaster.TrackingProcessTemplateName == null)
			{
				db.AddInParameter(command, "trackingProcessTemplateName", DbType.String, null);
			}
			else
			{
				db.AddInParameter(command, "trackingProcessTemplateName", DbType.String, trackingProcessTemplateMaster.TrackingProcessTemplateName);
			}

			if (trackingProcessTemplateMaster.Description == null)
			{
				db.AddInParameter(command, "description", DbType.String, null);
			}
			else
			{
				db.AddInParameter(command, "description", DbType.String, trackingProcessTemplateMaster.Description);
			}

			// LocationID is the one input without a null branch, so its value is passed straight
			// through.
			db.AddInParameter(command, "locationID", DbType.Int32, trackingProcessTemplateMaster.LocationID);

			if (trackingProcessTemplateMaster.Flags == null)
			{
				db.AddInParameter(command, "flags", DbType.Int32, null);
			}
			else
			{
				db.AddInParameter(command, "flags", DbType.Int32, trackingProcessTemplateMaster.Flags);
			}

			if (trackingProcessTemplateMaster.Active == null)
			{
				db.AddInParameter(command, "active", DbType.Boolean, null);
			}
			else
			{
				db.AddInParameter(command, "active", DbType.Boolean, trackingProcessTemplateMaster.Active);
			}

			if (trackingProcessTemplateMaster.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String, null);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, trackingProcessTemplateMaster.CreatedBy);
			}

			// CreatedOn and LastUpdatedOn are sent from the entity as they are; nothing here
			// stamps the current time.
			if (trackingProcessTemplateMaster.CreatedOn == null)
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(command, "createdOn", DbType.DateTime, trackingProcessTemplateMaster.CreatedOn);
			}

			if (trackingProcessTemplateMaster.LastUpdatedBy == null)
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, null);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedBy", DbType.String, trackingProcessTemplateMaster.LastUpdatedBy);
			}

			if (trackingProcessTemplateMaster.LastUpdatedOn == null)
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, null);
			}
			else
			{
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, trackingProcessTemplateMaster.LastUpdatedOn);
			}

			return command;
		}

		/// <summary>
		/// Reads "TrackingProcessTemplateID" back from the command. That is the camelCase output
		/// parameter added above, found whatever the case of its name. The cast throws if the value
		/// comes back as DBNull.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, TrackingProcessTemplateMaster trackingProcessTemplateMaster)
		{
			Int32 trackingProcessTemplateID = (Int32) db.GetParameterValue(command, "TrackingProcessTemplateID");

			// Overwrites the ID on the object that was passed in, so the caller's own entity
			// carries the new key once this runs.
			trackingProcessTemplateMaster.TrackingProcessTemplateID = trackingProcessTemplateID;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// The output parameter has a case too, so an error naming it maps to
				// TrackingProcessTemplateID just as the inputs do.
				case "trackingProcessTemplateID":
					return "TrackingProcessTemplateID";
				case "trackingProcessTemplateName":
					return "TrackingProcessTemplateName";
				case "description":
					return "Description";
				case "locationID":
					return "LocationID";
				case "flags":
					return "Flags";
				case "active":
					return "Active";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";

				default:
					// Names are matched exactly, so the PascalCase names used by the by-ID and
					// delete factories are not recognised here and throw.
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}

} // End Namespace
