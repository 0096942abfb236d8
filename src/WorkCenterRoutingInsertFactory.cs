/*
 * Builds the insert command for a routing and afterwards copies the database-assigned ID back onto
 * the entity. ConstructInsertCommand adds one input parameter per stored field plus an Int32
 * output parameter for the new ID. SetNewID reads that output, so it only finds a value once the
 * command has executed. The mapper turns the camel-case parameter names used here into property
 * names when a validation error names one.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class WorkCenterRoutingInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<WorkCenterRouting>
	{
		public DbCommand ConstructInsertCommand(Database db, WorkCenterRouting workCenterRouting)
		{
			DbCommand command = db.GetStoredProcCommand("InsertWorkCenterRouting");
			
			// The two work-center IDs, routingStep and locationID are passed without a null check,
			// unlike the fields further down.
			db.AddInParameter(command, "workCenterID", DbType.Int32, workCenterRouting.WorkCenterID);
			
			db.AddInParameter(command, "workCenterTypeID", DbType.Int32, workCenterRouting.WorkCenterTypeID);
			
			// For a null property, the overload without a value is used, so the parameter is still
			// declared with its type but no value is supplied.
			if (workCenterRouting.RoutingName == null)
            {
				db.AddInParameter(command, "routingName", DbType.String);
            }
			else
            {
                db.AddInParameter(command, "routingName", DbType.String, workCenterRouting.RoutingName);
            }
			
			db.AddInParameter(command, "routingStep", DbType.Int32, workCenterRouting.RoutingStep);
			
			db.AddInParameter(command, "locationID", DbType.Int32, workCenterRouting.LocationID);
			
			if (workCenterRouting.DigestCode == null)
            {
				db.AddInParameter(command, "digestCode", DbType.String);
            }
			else
            {
                db.AddInParameter(command, "digestCode", DbType.String, workCenterRouting.DigestCode);
            }
			
			if (workCenterRouting.AnalysisCode == null)
            {
				db.AddInParameter(command, "analysisCode", DbType.String);
            }
			else
            {
                db.AddInParameter(command, "analysisCode", DbType.String, workCenterRouting.AnalysisCode);
            }
			
			if (workCenterRouting.Flags == null)
            {
				db.AddInParameter(command, "flags", DbType.Int32);
            }
			else
            {
                db.AddInParameter(command, "flags", DbType.Int32, workCenterRouting.Flags);
            }
			
			if (workCenterRouting.LastUpdatedOn == null)
            {
				db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime);
            }
			else
            {
                db.AddInParameter(command, "lastUpdatedOn", DbType.DateTime, workCenterRouting.LastUpdatedOn);
            }
			
			if (workCenterRouting.LastUpdatedBy == null)
            {
				db.AddInParameter(command, "lastUpdatedBy", DbType.String);
            }
			else
            {
                db.AddInParameter(command, "lastUpdatedBy", DbType.String, workCenterRouting.LastUpdatedBy);
            }
			
			if (workCenterRouting.CreatedOn == null)
            {
				db.AddInParameter(command, "createdOn", DbType.DateTime);
            }
			else
            {
                db.AddInParameter(command, "createdOn", DbType.DateTime, workCenterRouting.CreatedOn);
            }
			
			if (workCenterRouting.CreatedBy == null)
            {
				db.AddInParameter(command, "createdBy", DbType.String);
            }
			else
            {
                db.AddInParameter(command, "createdBy", DbType.String, workCenterRouting.CreatedBy);
            }
			
			if (workCenterRouting.TrackingProcessID == null)
            {
				db.AddInParameter(command, "trackingProcessID", DbType.Int32);
            }
			else
            {
                db.AddInParameter(command, "trackingProcessID", DbType.Int32, workCenterRouting.TrackingProcessID);
            }

			// Size 4 is the byte width of an Int32; the procedure is expected to fill this
			// parameter with the new row's ID.
			db.AddOutParameter(command, "workCenterRoutingID", DbType.Int32, 4);


			return command;
		}

		/// <summary>
		/// Must run after the insert command has executed, because before that the output parameter
		/// holds no value.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, WorkCenterRouting workCenterRouting)
        {
			
			// The unboxing cast requires an int. If the output comes back as DBNull, this line
			// throws InvalidCastException and the ID is not set.
			int _WorkCenterRoutingIDField = (int)db.GetParameterValue(command, "WorkCenterRoutingID");
			workCenterRouting.WorkCenterRoutingID = _WorkCenterRoutingIDField;
        }

		/// <summary>
		/// Maps every parameter this factory adds, including the output ID. A validation error
		/// raised against any of them can then be reported under its property name, for example
		/// digestCode becomes DigestCode.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "workCenterRoutingID":
					return "WorkCenterRoutingID";
				case "workCenterID":
					return "WorkCenterID";
				case "workCenterTypeID":
					return "WorkCenterTypeID";
				case "routingName":
					return "RoutingName";
				case "routingStep":
					return "RoutingStep";
				case "locationID":
					return "LocationID";
				case "digestCode":
					return "DigestCode";
				case "analysisCode":
					return "AnalysisCode";
				case "flags":
					return "Flags";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "trackingProcessID":
					return "TrackingProcessID";
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
