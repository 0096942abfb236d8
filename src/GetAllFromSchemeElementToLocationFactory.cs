/*
 * Turns the row a data reader is currently positioned on into a SchemeElementToLocation by copying
 * each named column into the property of the same name. Every column goes through the same three
 * steps: look up its ordinal by name, skip it if the value is database NULL, otherwise read it
 * with the typed getter that matches the property. The method never advances or closes the reader,
 * so the caller owns iteration and cleanup. It keeps no state between calls, so one instance can
 * build one entity per row for any number of rows.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetAllFromSchemeElementToLocationFactory
	
	
	/// <summary>
	/// Holds no fields, so a single instance can be shared and reused for every row of a result
	/// set.
	/// </summary>
	internal class GetAllFromSchemeElementToLocationFactory : IDomainObjectFactory<SchemeElementToLocation>
	{
		#region IDomainObjectFactory<SchemeElementToLocation> Members

		/// <summary>
		/// Constructs a business entity from a data reader.
		/// </summary>
		public SchemeElementToLocation Construct(IDataReader reader)
		{
	        // Properties whose column is NULL are never assigned and keep whatever value a newly
	        // constructed SchemeElementToLocation starts with, so a NULL column and a column
	        // holding that starting value produce the same entity.
	        var instance = new SchemeElementToLocation();
			#region Populate Instance
			// GetOrdinal throws IndexOutOfRangeException when the result set has no column of this
			// name, so every column named below must be returned by the query, even one that is
			// always NULL.
			int schemeElementID = reader.GetOrdinal("SchemeElementID");
			if ( !reader.IsDBNull(schemeElementID) )
				instance.SchemeElementID = reader.GetInt32(schemeElementID);
			int schemeID = reader.GetOrdinal("SchemeID");
			if ( !reader.IsDBNull(schemeID) )
				instance.SchemeID = reader.GetInt32(schemeID);
			int locationID = reader.GetOrdinal("LocationID");
			if ( !reader.IsDBNull(locationID) )
				instance.LocationID = reader.GetInt32(locationID);
			int elementID = reader.GetOrdinal("ElementID");
			if ( !reader.IsDBNull(elementID) )
				instance.ElementID = reader.GetInt32(elementID);
			// DigestCode, AnalysisCode and ElementSymbol come through GetString, so these columns
			// have to be character types for the read to succeed.
			int digestCode = reader.GetOrdinal("DigestCode");
			if ( !reader.IsDBNull(digestCode) )
				instance.DigestCode = reader.GetString(digestCode);
			int analysisCode = reader.GetOrdinal("AnalysisCode");
			if ( !reader.IsDBNull(analysisCode) )
				instance.AnalysisCode = reader.GetString(analysisCode);
			int elementSymbol = reader.GetOrdinal("ElementSymbol");
			if ( !reader.IsDBNull(elementSymbol) )
				instance.ElementSymbol = reader.GetString(elementSymbol);
			int unitID = reader.GetOrdinal("UnitID");
			if ( !reader.IsDBNull(unitID) )
				instance.UnitID = reader.GetInt32(unitID);
			int equationID = reader.GetOrdinal("EquationID");
			if ( !reader.IsDBNull(equationID) )
				instance.EquationID = reader.GetInt32(equationID);
			int elementName = reader.GetOrdinal("ElementName");
			if ( !reader.IsDBNull(elementName) )
				instance.ElementName = reader.GetString(elementName);
			// Typed getters such as GetBoolean read the stored type as it is; with the SQL Server
			// provider, a column of a different type throws InvalidCastException instead of being
			// converted.
			int reported = reader.GetOrdinal("Reported");
			if ( !reader.IsDBNull(reported) )
				instance.Reported = reader.GetBoolean(reported);
			// DetectionLimit, and later ResultIncrement, MinDL and MaxDL, are read as text rather
			// than numbers, so the entity holds them in their stored string form and any
			// arithmetic on them needs parsing first.
			int detectionLimit = reader.GetOrdinal("DetectionLimit");
			if ( !reader.IsDBNull(detectionLimit) )
				instance.DetectionLimit = reader.GetString(detectionLimit);
			int resultIncrement = reader.GetOrdinal("ResultIncrement");
			if ( !reader.IsDBNull(resultIncrement) )
				instance.ResultIncrement = reader.GetString(resultIncrement);
			int significantFigure = reader.GetOrdinal("SignificantFigure");
			if ( !reader.IsDBNull(significantFigure) )
				instance.SignificantFigure = reader.GetInt32(significantFigure);
			int printWorkSheet = reader.GetOrdinal("PrintWorkSheet");
			if ( !reader.IsDBNull(printWorkSheet) )
				instance.PrintWorkSheet = reader.GetBoolean(printWorkSheet);
			int weightColumn = reader.GetOrdinal("WeightColumn");
			if ( !reader.IsDBNull(weightColumn) )
				instance.WeightColumn = reader.GetString(weightColumn);
			int allowNegatives = reader.GetOrdinal("AllowNegatives");
			if ( !reader.IsDBNull(allowNegatives) )
				instance.AllowNegatives = reader.GetBoolean(allowNegatives);
			int reportOrder = reader.GetOrdinal("ReportOrder");
			if ( !reader.IsDBNull(reportOrder) )
				instance.ReportOrder = reader.GetInt32(reportOrder);
			int flags = reader.GetOrdinal("Flags");
			if ( !reader.IsDBNull(flags) )
				instance.Flags = reader.GetInt32(flags);
			int active = reader.GetOrdinal("Active");
			if ( !reader.IsDBNull(active) )
				instance.Active = reader.GetBoolean(active);
			// Audit timestamps use GetDateTime and the matching user columns use GetString; a NULL
			// in either leaves that property unassigned rather than failing.
			int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if ( !reader.IsDBNull(lastUpdatedOn) )
				instance.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
			int lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if ( !reader.IsDBNull(lastUpdatedBy) )
				instance.LastUpdatedBy = reader.GetString(lastUpdatedBy);
			int createdOn = reader.GetOrdinal("CreatedOn");
			if ( !reader.IsDBNull(createdOn) )
				instance.CreatedOn = reader.GetDateTime(createdOn);
			int createdBy = reader.GetOrdinal("CreatedBy");
			if ( !reader.IsDBNull(createdBy) )
				instance.CreatedBy = reader.GetString(createdBy);
			int minDL = reader.GetOrdinal("MinDL");
			if ( !reader.IsDBNull(minDL) )
				instance.MinDL = reader.GetString(minDL);
			int maxDL = reader.GetOrdinal("MaxDL");
			if ( !reader.IsDBNull(maxDL) )
				instance.MaxDL = reader.GetString(maxDL);
			int reportedName = reader.GetOrdinal("ReportedName");
			if ( !reader.IsDBNull(reportedName) )
				instance.ReportedName = reader.GetString(reportedName);
			// CatchWeight and the MinCatchWeight and MaxCatchWeight bounds use GetDecimal, so
			// these columns must be decimal or numeric; a float column would throw rather than
			// convert.
			int catchWeight = reader.GetOrdinal("CatchWeight");
			if ( !reader.IsDBNull(catchWeight) )
				instance.CatchWeight = reader.GetDecimal(catchWeight);
			int requation = reader.GetOrdinal("REquation");
			if ( !reader.IsDBNull(requation) )
				instance.REquation = reader.GetString(requation);
			int triggerType = reader.GetOrdinal("TriggerType");
			if ( !reader.IsDBNull(triggerType) )
				instance.TriggerType = reader.GetString(triggerType);
			int targetElement = reader.GetOrdinal("TargetElement");
			if ( !reader.IsDBNull(targetElement) )
				instance.TargetElement = reader.GetString(targetElement);
			int triggerEquation = reader.GetOrdinal("TriggerEquation");
			if ( !reader.IsDBNull(triggerEquation) )
				instance.TriggerEquation = reader.GetString(triggerEquation);
			int minCatchWeight = reader.GetOrdinal("MinCatchWeight");
			if ( !reader.IsDBNull(minCatchWeight) )
				instance.MinCatchWeight = reader.GetDecimal(minCatchWeight);
			int maxCatchWeight = reader.GetOrdinal("MaxCatchWeight");
			if ( !reader.IsDBNull(maxCatchWeight) )
				instance.MaxCatchWeight = reader.GetDecimal(maxCatchWeight);
			#endregion
			// A new instance is created on every call and nothing is cached, so two rows never
			// share one entity object.
			return instance;
		}

		#endregion
	}
	
	#endregion
}
