/*
 * Turns each row of the routing search result into a WorkCenterRouting entity. The mapping matches
 * the single-routing reader column for column, plus an RCount column that is read first and stored
 * on the entity. Each column is found by name, left untouched on the entity when its value is
 * database null, and otherwise copied with the getter for its type. Only the reader's current row
 * is read; the reader is not advanced here.
 */
using System;
using System.Text;

using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetWorkCenterRoutingSearchFactory : IDomainObjectFactory<WorkCenterRouting>
	{
		public WorkCenterRouting Construct(IDataReader reader)
		{
			WorkCenterRouting workCenterRouting = new WorkCenterRouting();

			// RCount is read on every row, so a search result without this column makes GetOrdinal
			// fail before any routing field is set.
			int _RCountField = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(_RCountField))
			{
				// A null RCount leaves whatever the new entity already holds for that property.
				workCenterRouting.RCount = reader.GetInt32(_RCountField);
			}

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
				// Audit timestamps are assigned only when present, so a row with no update time
				// keeps the entity's initial value.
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

			// The entity is returned even if every column was null.
			return workCenterRouting;
		}
	}
}
