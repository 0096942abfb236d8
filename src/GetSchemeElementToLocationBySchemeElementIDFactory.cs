/*
 * Turns the current row of a data reader into one SchemeElementToLocation by copying each named
 * column into the property of the same name. The caller must already have moved the reader onto a
 * row. Construct never calls Read, so the caller's loop can call it once per row. A column's value
 * may be NULL, but the column itself must be present: a NULL leaves the property untouched, while
 * a column missing from the result set makes GetOrdinal throw IndexOutOfRangeException.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// The class holds no state, so one instance can build entities for any number of rows.
	/// </summary>
	internal sealed class GetSchemeElementToLocationBySchemeElementIDFactory : IDomainObjectFactory<SchemeElementToLocation>
	{
		/// <summary>
		/// Returns a new entity on every call, never null. A row whose columns are all NULL yields
		/// an entity that holds only the values its constructor set.
		/// </summary>
		public SchemeElementToLocation Construct(IDataReader reader)
		{
			var obj = new SchemeElementToLocation();
			{
				// One ordinal variable is reused for every column. Each column is looked up by
				// name, so the mapping does not depend on the column order the stored procedure
				// returns.
				int ordinal;
				ordinal = reader.GetOrdinal("SchemeElementID");
				// The IsDBNull guard is needed because the typed getters throw on a NULL value
				// instead of returning a default.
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
				// GetBoolean, GetDateTime and GetDecimal below each expect the column's stored
				// type to match. A column returned as another type, for example an int flag read
				// here as a bool, fails with InvalidCastException rather than being converted.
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
				// CatchWeight and the two catch weight bounds below are read as decimal, which
				// matches the decimal parameters the search selection factory sends for the same
				// fields.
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
			return obj;
		}
	}
}
