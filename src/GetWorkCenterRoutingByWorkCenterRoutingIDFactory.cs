/*
 * Turns the current row of a data reader into a WorkCenterRouting entity for the lookup by routing
 * ID. Construct finds each expected column by name and skips it when the value is database null.
 * Otherwise it copies the value with the getter that matches the property's type, so a null column
 * leaves the property as the new entity's constructor set it. It reads only the row the reader is
 * already on and never advances the reader.
 */
using System;
using System.Text;

using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkCenterRoutingByWorkCenterRoutingIDFactory : IDomainObjectFactory<WorkCenterRouting>
	{


		public WorkCenterRouting Construct(IDataReader reader)
		{

			WorkCenterRouting workCenterRouting = new WorkCenterRouting();

			// Looking columns up by name keeps the mapping independent of column order in the
			// procedure's result. Every listed column must still be present even when its value is
			// null, or GetOrdinal fails.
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
				// The typed getters perform no conversion, so the stored type must match: an int
				// column read through GetString, for example, would throw instead of converting.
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

			return workCenterRouting;
		}
	}
}
