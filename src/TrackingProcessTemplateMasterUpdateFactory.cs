/*
 * Builds the command for the UpdateTrackingProcessTemplateMaster stored procedure from a
 * TrackingProcessTemplateMaster, and maps its camelCase parameter names back to property names for
 * validation errors. It sends the same ten names as the insert factory. Here, though, the template
 * ID goes in as an input that picks the row instead of coming back as an output, and nothing is
 * read back after execution.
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
	/// Generated on 1/27/2021 3:19:59 PM
	/// </remarks>
	internal class TrackingProcessTemplateMasterUpdateFactory : IDbToBusinessEntityNameMapper
		, IUpdateFactory<TrackingProcessTemplateMaster>
	{

		#region IUpdateFactory<TrackingProcessTemplateMaster> Members

		public DbCommand ConstructUpdateCommand(Database db, TrackingProcessTemplateMaster trackingProcessTemplateMaster)
		{
			DbCommand command = db.GetStoredProcCommand("UpdateTrackingProcessTemplateMaster");

			// The ID is taken from the entity with no check, so an entity that never got an ID
			// from Add or a read sends whatever value it holds.
			db.AddInParameter(command, "trackingProcessTemplateID", DbType.Int32, trackingProcessTemplateMaster.TrackingProcessTemplateID);

			// Each optional property gets a branch, but both branches pass the property's own
			// value, so null goes through as null either way.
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

			// LocationID alone has no null branch and is passed straight through.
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

			// CreatedBy and CreatedOn are sent on every update from whatever the entity holds.
			if (trackingProcessTemplateMaster.CreatedBy == null)
			{
				db.AddInParameter(command, "createdBy", DbType.String, null);
			}
			else
			{
				db.AddInParameter(command, "createdBy", DbType.String, trackingProcessTemplateMaster.CreatedBy);
			}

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
			// The command is returned unexecuted, and running it is left to the caller.
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// Matching is exact and case-sensitive, so only these camelCase spellings map and
				// any other name throws ArgumentException.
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
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
} // End Namespace
