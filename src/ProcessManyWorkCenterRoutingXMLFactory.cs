/*
 * Turns each row returned by the batch XML routing procedure into a WorkCenterRouting entity. It
 * reads the same routing columns, by name and in the same way, as the single-routing reader. It
 * then reads one more string column, ActionRequired, so every row of this result must also carry
 * that column. A database null leaves the matching property as the new entity holds it, and a
 * non-null value is copied with the getter for its type. Only the current row is read; the reader
 * is not advanced here.
 */
using System;
using System.Text;

using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManyWorkCenterRoutingXMLFactory : IDomainObjectFactory<WorkCenterRouting>
	{
		public WorkCenterRouting Construct(IDataReader reader)
		{
			WorkCenterRouting workCenterRouting = new WorkCenterRouting();

			// Each GetOrdinal call fails if its column is missing from the result. Removing a
			// column from the procedure's output therefore breaks every row, not just that one
			// field.
			int _WorkCenterRoutingIDField = reader.GetOrdinal("WorkCenterRoutingID");
			if (!reader.IsDBNull(_WorkCenterRoutingIDField))
			{
				workCenterRouting.WorkCenterRoutingID = reader.GetInt32(_WorkCenterRoutingIDField);
			}

			int _WorkCenterIDField = reader.GetOrdinal("WorkCenterID");
			if (!reader.IsDBNull(_WorkCenterIDField))
			{
				workCenterRouting.WorkCenterID = reader.GetInt32(_WorkCenterIDField);
			}

			int _WorkCenterTypeIDField = reader.GetOrdinal("WorkCenterTypeID");
			if (!reader.IsDBNull(_WorkCenterTypeIDField))
			{
				workCenterRouting.WorkCenterTypeID = reader.GetInt32(_WorkCenterTypeIDField);
			}

			int _RoutingNameField = reader.GetOrdinal("RoutingName");
			if (!reader.IsDBNull(_RoutingNameField))
			{
				workCenterRouting.RoutingName = reader.GetString(_RoutingNameField);
			}

			int _RoutingStepField = reader.GetOrdinal("RoutingStep");
			if (!reader.IsDBNull(_RoutingStepField))
			{
				workCenterRouting.RoutingStep = reader.GetInt32(_RoutingStepField);
			}

			int _LocationIDField = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(_LocationIDField))
			{
				workCenterRouting.LocationID = reader.GetInt32(_LocationIDField);
			}

			int _DigestCodeField = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(_DigestCodeField))
			{
				workCenterRouting.DigestCode = reader.GetString(_DigestCodeField);
			}

			int _AnalysisCodeField = reader.GetOrdinal("AnalysisCode");
			if (!reader.IsDBNull(_AnalysisCodeField))
			{
				workCenterRouting.AnalysisCode = reader.GetString(_AnalysisCodeField);
			}

			int _FlagsField = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(_FlagsField))
			{
				workCenterRouting.Flags = reader.GetInt32(_FlagsField);
			}

			int _LastUpdatedOnField = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(_LastUpdatedOnField))
			{
				workCenterRouting.LastUpdatedOn = reader.GetDateTime(_LastUpdatedOnField);
			}

			int _LastUpdatedByField = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(_LastUpdatedByField))
			{
				workCenterRouting.LastUpdatedBy = reader.GetString(_LastUpdatedByField);
			}

			int _CreatedOnField = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(_CreatedOnField))
			{
				workCenterRouting.CreatedOn = reader.GetDateTime(_CreatedOnField);
			}

			int _CreatedByField = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(_CreatedByField))
			{
				workCenterRouting.CreatedBy = reader.GetString(_CreatedByField);
			}

			int _TrackingProcessIDField = reader.GetOrdinal("TrackingProcessID");
			if (!reader.IsDBNull(_TrackingProcessIDField))
			{
				workCenterRouting.TrackingProcessID = reader.GetInt32(_TrackingProcessIDField);
			}

			// ActionRequired is read last and as text, so a non-string column type here would make
			// GetString throw.
			int _ActionRequiredField = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(_ActionRequiredField))
			{
				workCenterRouting.ActionRequired = reader.GetString(_ActionRequiredField);
			}


			// The returned entity combines stored routing data with the per-row ActionRequired
			// value from the procedure.
			return workCenterRouting;
		}
	}
}
