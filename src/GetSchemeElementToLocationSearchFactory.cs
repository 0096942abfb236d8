/*
 * Turns each row of a search result set into a SchemeElementToLocation, column by column. It uses
 * the same NULL handling as the by-ID factory and adds one extra column, RCount. Because RCount is
 * looked up by name, any result set passed here must contain that column or GetOrdinal throws
 * IndexOutOfRangeException. The reader must already sit on a row, and each call builds and returns
 * a fresh entity.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSchemeElementToLocationSearchFactory : IDomainObjectFactory<SchemeElementToLocation>
	{
		/// <summary>
		/// Whoever drives the reader calls this once per row. The method keeps no state between
		/// calls, so each entity gets RCount from its own row rather than from a value held once
		/// for the whole result.
		/// </summary>
		public SchemeElementToLocation Construct(IDataReader reader)
		{
			var obj = new SchemeElementToLocation();
			{
				int ordinal;
				// The by-ID factory does not read RCount, so only entities built here can carry a
				// value for it. A NULL leaves it at its initial value.
				ordinal = reader.GetOrdinal("RCount");
				if (!reader.IsDBNull(ordinal)) obj.RCount = reader.GetInt32(ordinal);
				ordinal = reader.GetOrdinal("SchemeElementID");
				// From here on, the column list and getter types mirror the by-ID factory exactly.
				// A change to one mapping needs the same change in the other, or the two paths
				// return entities filled in different ways.
				if (!reader.IsDBNull(ordinal)) obj.SchemeElementID = reader.GetInt32(ordinal);
				ordinal = reader.GetOrdinal("SchemeID");
				if (!reader.IsDBNull(ordinal)) obj.SchemeID = reader.GetInt32(ordinal);
				ordinal = reader.GetOrdinal("LocationID");
				if (!reader.IsDBNull(ordinal)) obj.LocationID = reader.GetInt32(ordinal);
				ordinal = reader.GetOrdinal("ElementID");
				if (!reader.IsDBNull(ordinal)) obj.ElementID = reader.GetInt32(ordinal);
				ordinal = reader.GetOrdinal("DigestCode");
				if (!reader.IsDBNull(ordinal)) obj.DigestCode = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("AnalysisCode");
				if (!reader.IsDBNull(ordinal)) obj.AnalysisCode = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("ElementSymbol");
				if (!reader.IsDBNull(ordinal)) obj.ElementSymbol = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("UnitID");
				if (!reader.IsDBNull(ordinal)) obj.UnitID = reader.GetInt32(ordinal);
				ordinal = reader.GetOrdinal("EquationID");
				if (!reader.IsDBNull(ordinal)) obj.EquationID = reader.GetInt32(ordinal);
				ordinal = reader.GetOrdinal("ElementName");
				if (!reader.IsDBNull(ordinal)) obj.ElementName = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("Reported");
				// Boolean columns such as Reported must come back as boolean values, because
				// GetBoolean does not convert strings or numbers.
				if (!reader.IsDBNull(ordinal)) obj.Reported = reader.GetBoolean(ordinal);
				ordinal = reader.GetOrdinal("DetectionLimit");
				if (!reader.IsDBNull(ordinal)) obj.DetectionLimit = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("ResultIncrement");
				if (!reader.IsDBNull(ordinal)) obj.ResultIncrement = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("SignificantFigure");
				if (!reader.IsDBNull(ordinal)) obj.SignificantFigure = reader.GetInt32(ordinal);
				ordinal = reader.GetOrdinal("PrintWorkSheet");
				if (!reader.IsDBNull(ordinal)) obj.PrintWorkSheet = reader.GetBoolean(ordinal);
				ordinal = reader.GetOrdinal("WeightColumn");
				if (!reader.IsDBNull(ordinal)) obj.WeightColumn = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("AllowNegatives");
				if (!reader.IsDBNull(ordinal)) obj.AllowNegatives = reader.GetBoolean(ordinal);
				ordinal = reader.GetOrdinal("ReportOrder");
				if (!reader.IsDBNull(ordinal)) obj.ReportOrder = reader.GetInt32(ordinal);
				ordinal = reader.GetOrdinal("Flags");
				if (!reader.IsDBNull(ordinal)) obj.Flags = reader.GetInt32(ordinal);
				ordinal = reader.GetOrdinal("Active");
				if (!reader.IsDBNull(ordinal)) obj.Active = reader.GetBoolean(ordinal);
				ordinal = reader.GetOrdinal("LastUpdatedOn");
				// Audit columns are read here even though the search identity offers no audit
				// criteria: the results carry them, but the filters do not.
				if (!reader.IsDBNull(ordinal)) obj.LastUpdatedOn = reader.GetDateTime(ordinal);
				ordinal = reader.GetOrdinal("LastUpdatedBy");
				if (!reader.IsDBNull(ordinal)) obj.LastUpdatedBy = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("CreatedOn");
				if (!reader.IsDBNull(ordinal)) obj.CreatedOn = reader.GetDateTime(ordinal);
				ordinal = reader.GetOrdinal("CreatedBy");
				if (!reader.IsDBNull(ordinal)) obj.CreatedBy = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("MinDL");
				if (!reader.IsDBNull(ordinal)) obj.MinDL = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("MaxDL");
				if (!reader.IsDBNull(ordinal)) obj.MaxDL = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("ReportedName");
				if (!reader.IsDBNull(ordinal)) obj.ReportedName = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("CatchWeight");
				if (!reader.IsDBNull(ordinal)) obj.CatchWeight = reader.GetDecimal(ordinal);
				ordinal = reader.GetOrdinal("REquation");
				if (!reader.IsDBNull(ordinal)) obj.REquation = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("TriggerType");
				if (!reader.IsDBNull(ordinal)) obj.TriggerType = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("TargetElement");
				if (!reader.IsDBNull(ordinal)) obj.TargetElement = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("TriggerEquation");
				if (!reader.IsDBNull(ordinal)) obj.TriggerEquation = reader.GetString(ordinal);
				ordinal = reader.GetOrdinal("MinCatchWeight");
				if (!reader.IsDBNull(ordinal)) obj.MinCatchWeight = reader.GetDecimal(ordinal);
				ordinal = reader.GetOrdinal("MaxCatchWeight");
				if (!reader.IsDBNull(ordinal)) obj.MaxCatchWeight = reader.GetDecimal(ordinal);
			}
			// The entity is returned even if every column was NULL.
			return obj;
		}
	}
}
