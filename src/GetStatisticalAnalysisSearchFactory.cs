/*
 * Builds a StatisticalAnalysis from the current row of a reader over search results, reading
 * RCount as well as the columns the other two factories read. The search selection factory builds
 * its command from a GetStatisticalAnalysisSearchIdentity, passing each filter, paging and sort
 * value as a parameter, and the caller runs each resulting row through Construct once. As in the
 * other factories, columns are found by name, DBNull columns are skipped, and the rest are read
 * with getters that must match their column types.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// GetStatisticalAnalysisSearch  Factory.
	/// </summary>
	internal class GetStatisticalAnalysisSearchFactory : IDomainObjectFactory<StatisticalAnalysis>
	{
		/// <summary>
		/// Constructs a StatisticalAnalysis. 
		/// Using the GetStatisticalAnalysisSearch procedure.
		/// </summary>
		/// <param name="reader">
		/// A data reader.
		/// </param>
		/// <returns>
		/// Constructs a StatisticalAnalysis.
		/// </returns>
		public StatisticalAnalysis Construct(IDataReader reader)
		{
			var domainObject = new StatisticalAnalysis();
			int columnOrdinal;

			// RCount is looked up first, and only this factory reads it. The search result set
			// must include it, or GetOrdinal throws before any other column is read. Objects built
			// by the other two factories never get RCount from the database.
			columnOrdinal = reader.GetOrdinal("RCount");
			// A null RCount is skipped like any other column, leaving the property at its initial
			// value.
			if (!reader.IsDBNull(columnOrdinal))
			{
				// Read as a 32-bit integer; a bigint RCount column would throw rather than be
				// narrowed.
				domainObject.RCount = reader.GetInt32(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("StatisticalAnalysisID");
			if (!reader.IsDBNull(columnOrdinal))
			{
				// From here on the lookups match the other two factories, so a new
				// StatisticalAnalysis column has to be added to each of the three Construct
				// methods before all of them load it.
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
				// This is the stored text of each row returned. The search's description parameter
				// is only sent to the procedure, and nothing in this method compares against it.
				domainObject.Description = reader.GetString(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("Mean");
			if (!reader.IsDBNull(columnOrdinal))
			{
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
				// The 16-bit read matches the short? divisionID criterion, which the search
				// command sends as DbType.Int16.
				domainObject.DivisionID = reader.GetInt16(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(columnOrdinal))
			{
				domainObject.Active = reader.GetBoolean(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(columnOrdinal))
			{
				// Flags is read as Int32, the same width as the flags search parameter.
				domainObject.Flags = reader.GetInt32(columnOrdinal);
			}
			columnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(columnOrdinal))
			{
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
			columnOrdinal = reader.GetOrdinal("ADRMSEvaluation");
			if (!reader.IsDBNull(columnOrdinal))
			{
				// Lookups follow this list rather than column position, which relies on the reader
				// allowing random access; under CommandBehavior.SequentialAccess, earlier columns
				// could not be revisited.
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
				// TEvaluation is the last column read; any column the search returns beyond this
				// list is ignored here.
				domainObject.TEvaluation = reader.GetString(columnOrdinal);
			}

			// Returns one object per row; how rows are paged and sorted is left to the procedure's
			// currentPage, pageSize and sortBy parameters, not done here.
			return domainObject;
		}
	}
}
