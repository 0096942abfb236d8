/*
 * Builds one StatisticalAnalysis from the row a data reader is currently on, copying each named
 * column into the property of the same name. Construct never calls Read, so the caller must
 * position the reader and call it once per row, getting a new object each time. Each column goes
 * through the same three steps: find its ordinal by name, skip it when it holds DBNull, otherwise
 * read it with a getter whose type must match the column.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// GetAllFromStatisticalAnalysis  Factory.
	/// </summary>
	internal class GetAllFromStatisticalAnalysisFactory : IDomainObjectFactory<StatisticalAnalysis>
	{
		/// <summary>
		/// Constructs a StatisticalAnalysis. 
		/// Using the GetAllFromStatisticalAnalysis procedure.
		/// </summary>
		/// <param name="reader">
		/// A data reader.
		/// </param>
		/// <returns>
		/// Constructs a StatisticalAnalysis.
		/// </returns>
		public StatisticalAnalysis Construct(IDataReader reader)
		{
			// A new instance per call, so no state carries from one row to the next; any property
			// whose column is DBNull keeps the value this constructor gives it.
			var domainObject = new StatisticalAnalysis();
			// One scratch ordinal is reused for every column; nothing else is kept between steps.
			int columnOrdinal;

			// Lookup by name makes the result set's column order irrelevant. A name missing from
			// the result set makes GetOrdinal throw (IndexOutOfRangeException on common
			// providers), so every name below must be present even if its value is null.
			columnOrdinal = reader.GetOrdinal("StatisticalAnalysisID");
			// This guard comes before the read because typed getters throw on a DBNull value
			// instead of returning a default. For example, a row with a null StatisticalAnalysisID
			// leaves the ID unset and moves on to ChartSetID.
			if (!reader.IsDBNull(columnOrdinal))
			{
				// GetInt64 expects a 64-bit integer column; providers such as SqlDataReader do not
				// convert types, so an int column here would raise InvalidCastException.
				domainObject.StatisticalAnalysisID = reader.GetInt64(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("ChartSetID");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.ChartSetID = reader.GetInt64(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("ChartDataID");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.ChartDataID = reader.GetInt64(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("Description");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.Description = reader.GetString(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("Mean");
			if (!reader.IsDBNull(columnOrdinal))
			{
				// Worked case: Mean = 12.5 and SigmaRMS = DBNull give Mean = 12.5m, while SigmaRMS
				// keeps its initial value. After construction a caller cannot tell a skipped
				// column from one that held that same value.
				domainObject.Mean = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("SigmaRMS");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.SigmaRMS = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("DataCount");
			if (!reader.IsDBNull(columnOrdinal))
			{
				// DataCount and DFValue are read as 32-bit integers; a bigint column would throw
				// rather than be narrowed.
				domainObject.DataCount = reader.GetInt32(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("DFValue");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.DFValue = reader.GetInt32(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("DeltaAverage");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.DeltaAverage = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("DeltaSigma");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.DeltaSigma = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("Reproducibility");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.Reproducibility = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("Repeatability");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.Repeatability = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("PRValue");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.PRValue = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("TPIValue");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.TPIValue = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("TPIevaluation");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.TPIevaluation = reader.GetString(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("XtwoActual");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.XtwoActual = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("XtwoCritical");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.XtwoCritical = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("ADRMSValue");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.ADRMSValue = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("ADMRValue");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.ADMRValue = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("XtwoActualEvaluation");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.XtwoActualEvaluation = reader.GetString(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("StatusID");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.StatusID = reader.GetInt32(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.LocationID = reader.GetInt32(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(columnOrdinal))
			{
				// DivisionID is read as a 16-bit integer, so its column must be smallint-width;
				// the int width used for StatusID and LocationID would not suit this getter.
				domainObject.DivisionID = reader.GetInt16(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(columnOrdinal))
			{
				// GetBoolean needs a bit-typed column; typical providers do not convert a numeric
				// 0/1 column.
				domainObject.Active = reader.GetBoolean(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.Flags = reader.GetInt32(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(columnOrdinal))
			{
				// CreatedOn and LastUpdatedOn are copied as the reader returns them; this method
				// applies no time-zone or kind adjustment.
				domainObject.CreatedOn = reader.GetDateTime(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.CreatedBy = reader.GetString(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.LastUpdatedOn = reader.GetDateTime(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.LastUpdatedBy = reader.GetString(columnOrdinal);
			}
			// Reads follow this list, not the result set's column order. That relies on the reader
			// allowing random access, because under CommandBehavior.SequentialAccess a column
			// positioned before one already read can no longer be fetched.
			columnOrdinal = reader.GetOrdinal("ADRMSEvaluation");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.ADRMSEvaluation = reader.GetString(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("ADMREvaluation");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.ADMREvaluation = reader.GetString(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("SitePrecision");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.SitePrecision = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("FValue");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.FValue = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("FCritical");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.FCritical = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("TValue");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.TValue = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("TCritical");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.TCritical = reader.GetDecimal(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("FEvaluation");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.FEvaluation = reader.GetString(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("TEvaluation");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.TEvaluation = reader.GetString(columnOrdinal);
			}

			// The returned object is complete for this row; advancing the reader and calling again
			// is left to the caller.
			return domainObject;
		}
	}
}
