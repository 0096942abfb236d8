/*
 * Turns the current row of a data reader into a Chart entity for four read operations of the chart
 * repository: listing all charts, fetching one by its key, a filtered search and the XML batch
 * call. Each Construct looks up every column by name and skips any column holding database NULL,
 * so the matching Chart property keeps whatever a new Chart starts with. It reads every other
 * column with a typed getter. All four classes map the same fifteen columns in the same way, and
 * only the search factory also reads RCount. None of them advances the reader, so the caller must
 * position it on a row before each call.
 */
using System;
using System.Data;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetAllFromChart
	/// <summary>
	/// Maps rows returned by the GetAllFromChart stored procedure. ChartRepository.GetAllFromChart
	/// passes it to the inherited Find together with GetAllFromChartSelectionFactory.
	/// </summary>
	internal class GetAllFromChartFactory : IDomainObjectFactory<Chart>
	{
		/// <summary>
		/// Builds a fresh Chart on every call, so nothing carries over between rows. The result set
		/// must contain every column named below, because GetOrdinal throws
		/// IndexOutOfRangeException for a missing name rather than returning a default.
		/// </summary>
		public Chart Construct(IDataReader reader)
		{
			Chart chart = new Chart();

            // ChartID is read as a 64-bit integer. A SqlClient reader does not convert between
            // integer widths, so if the column were stored as int, GetInt64 would throw
            // InvalidCastException instead of widening.
            int chartIDOrdinal = reader.GetOrdinal("ChartID");
            if (!reader.IsDBNull(chartIDOrdinal))
                chart.ChartID = reader.GetInt64(chartIDOrdinal);

            // ChartDataID and ChartSetID are also 64-bit reads, matching the Int64 parameters the
            // insert, update and search commands send for the same values.
            int chartDataIDOrdinal = reader.GetOrdinal("ChartDataID");
            if (!reader.IsDBNull(chartDataIDOrdinal))
                chart.ChartDataID = reader.GetInt64(chartDataIDOrdinal);

            int chartSetIDOrdinal = reader.GetOrdinal("ChartSetID");
            if (!reader.IsDBNull(chartSetIDOrdinal))
                chart.ChartSetID = reader.GetInt64(chartSetIDOrdinal);

            // Name is copied as a string. A NULL column skips the assignment entirely rather than
            // writing an empty string.
            int nameOrdinal = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(nameOrdinal))
                chart.Name = reader.GetString(nameOrdinal);

            int chartTypeIDOrdinal = reader.GetOrdinal("ChartTypeID");
            if (!reader.IsDBNull(chartTypeIDOrdinal))
                chart.ChartTypeID = reader.GetInt32(chartTypeIDOrdinal);

            int sequenceOrdinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(sequenceOrdinal))
                chart.Sequence = reader.GetInt32(sequenceOrdinal);

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            // DivisionID is the only 16-bit read, so the column must be smallint-sized. This
            // matches the Int16 divisionID parameter used by the insert, update and search
            // commands.
            if (!reader.IsDBNull(divisionIDOrdinal))
                chart.DivisionID = reader.GetInt16(divisionIDOrdinal);

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
                chart.LocationID = reader.GetInt32(locationIDOrdinal);

            int activeOrdinal = reader.GetOrdinal("Active");
            // Active must come back as a bit column for GetBoolean to succeed. When it is NULL,
            // the property is simply never set from this row.
            if (!reader.IsDBNull(activeOrdinal))
                chart.Active = reader.GetBoolean(activeOrdinal);

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                chart.Flags = reader.GetInt32(flagsOrdinal);

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            // CreatedOn and LastUpdatedOn are copied exactly as stored, with no time-zone or kind
            // conversion, and the user-name columns are plain strings.
            if (!reader.IsDBNull(createdOnOrdinal))
                chart.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                chart.CreatedBy = reader.GetString(createdByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                chart.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                chart.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            // DataSourceID is the last column read. Its NULL check works like the others, so a
            // chart with no data source comes back with the property unset.
            int dataSourceIDOrdinal = reader.GetOrdinal("DataSourceID");
            if (!reader.IsDBNull(dataSourceIDOrdinal))
                chart.DataSourceID = reader.GetInt32(dataSourceIDOrdinal);
			
			// Returns the populated entity. Any property whose column was NULL still holds the
			// value the Chart constructor gave it.
			return chart;
		}
	}
	#endregion
	#region GetChartByChartID
	/// <summary>
	/// Uses the same column mapping as GetAllFromChartFactory. ChartRepository.GetChartByChartID
	/// hands it to FindOne for the row produced by the GetChartByChartID procedure. Each factory
	/// lists its columns separately, so a new Chart column has to be added to all four.
	/// </summary>
	internal class GetChartByChartIDFactory : IDomainObjectFactory<Chart>
	{
		/// <summary>
		/// The row must carry the same fifteen columns as the list query, because a single missing
		/// name makes GetOrdinal throw before anything is returned.
		/// </summary>
		public Chart Construct(IDataReader reader)
		{
			Chart chart = new Chart();

            int chartIDOrdinal = reader.GetOrdinal("ChartID");
            if (!reader.IsDBNull(chartIDOrdinal))
                chart.ChartID = reader.GetInt64(chartIDOrdinal);

            int chartDataIDOrdinal = reader.GetOrdinal("ChartDataID");
            if (!reader.IsDBNull(chartDataIDOrdinal))
                chart.ChartDataID = reader.GetInt64(chartDataIDOrdinal);

            int chartSetIDOrdinal = reader.GetOrdinal("ChartSetID");
            if (!reader.IsDBNull(chartSetIDOrdinal))
                chart.ChartSetID = reader.GetInt64(chartSetIDOrdinal);

            int nameOrdinal = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(nameOrdinal))
                chart.Name = reader.GetString(nameOrdinal);

            int chartTypeIDOrdinal = reader.GetOrdinal("ChartTypeID");
            if (!reader.IsDBNull(chartTypeIDOrdinal))
                chart.ChartTypeID = reader.GetInt32(chartTypeIDOrdinal);

            int sequenceOrdinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(sequenceOrdinal))
                chart.Sequence = reader.GetInt32(sequenceOrdinal);

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
                chart.DivisionID = reader.GetInt16(divisionIDOrdinal);

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
                chart.LocationID = reader.GetInt32(locationIDOrdinal);

            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
                chart.Active = reader.GetBoolean(activeOrdinal);

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                chart.Flags = reader.GetInt32(flagsOrdinal);

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                chart.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                chart.CreatedBy = reader.GetString(createdByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                chart.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                chart.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            int dataSourceIDOrdinal = reader.GetOrdinal("DataSourceID");
            if (!reader.IsDBNull(dataSourceIDOrdinal))
                chart.DataSourceID = reader.GetInt32(dataSourceIDOrdinal);
			
			// Returns a Chart even when every column was NULL, because the NULL checks only skip
			// assignments and never reject the row.
			return chart;
		}
	}
	#endregion
	#region GetChartSearch
	/// <summary>
	/// Maps rows of the GetChartSearch procedure. Unlike the other Chart factories, it requires an
	/// RCount column on top of the fifteen entity columns, and GetOrdinal throws if the procedure
	/// leaves it out.
	/// </summary>
	internal class GetChartSearchFactory : IDomainObjectFactory<Chart>
	{
		public Chart Construct(IDataReader reader)
		{
			Chart chart = new Chart();

            // RCount is read as a 32-bit integer onto Chart.RCount. It is a value of the result
            // row rather than of a stored chart, and neither ChartInsertFactory nor
            // ChartUpdateFactory sends it back.
            int rCountOrdinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountOrdinal))
                chart.RCount = reader.GetInt32(rCountOrdinal);

            // From here on, the mapping is identical to GetAllFromChartFactory, so the same type
            // rules apply to each column.
            int chartIDOrdinal = reader.GetOrdinal("ChartID");
            if (!reader.IsDBNull(chartIDOrdinal))
                chart.ChartID = reader.GetInt64(chartIDOrdinal);

            int chartDataIDOrdinal = reader.GetOrdinal("ChartDataID");
            if (!reader.IsDBNull(chartDataIDOrdinal))
                chart.ChartDataID = reader.GetInt64(chartDataIDOrdinal);

            int chartSetIDOrdinal = reader.GetOrdinal("ChartSetID");
            if (!reader.IsDBNull(chartSetIDOrdinal))
                chart.ChartSetID = reader.GetInt64(chartSetIDOrdinal);

            int nameOrdinal = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(nameOrdinal))
                chart.Name = reader.GetString(nameOrdinal);

            int chartTypeIDOrdinal = reader.GetOrdinal("ChartTypeID");
            if (!reader.IsDBNull(chartTypeIDOrdinal))
                chart.ChartTypeID = reader.GetInt32(chartTypeIDOrdinal);

            int sequenceOrdinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(sequenceOrdinal))
                chart.Sequence = reader.GetInt32(sequenceOrdinal);

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
                chart.DivisionID = reader.GetInt16(divisionIDOrdinal);

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
                chart.LocationID = reader.GetInt32(locationIDOrdinal);

            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
                chart.Active = reader.GetBoolean(activeOrdinal);

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                chart.Flags = reader.GetInt32(flagsOrdinal);

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                chart.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                chart.CreatedBy = reader.GetString(createdByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                chart.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                chart.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            int dataSourceIDOrdinal = reader.GetOrdinal("DataSourceID");
            if (!reader.IsDBNull(dataSourceIDOrdinal))
                chart.DataSourceID = reader.GetInt32(dataSourceIDOrdinal);
			
			return chart;
		}
	}
	#endregion
	#region ProcessManyChartXML
	/// <summary>
	/// Maps the rows returned by the ProcessManyChartXML procedure, which
	/// ChartRepository.ProcessManyChartXML calls with a single XML string. It reads the same
	/// columns as GetAllFromChartFactory and expects no RCount column.
	/// </summary>
	internal class ProcessManyChartXMLFactory : IDomainObjectFactory<Chart>
	{
		public Chart Construct(IDataReader reader)
		{
			Chart chart = new Chart();

            int chartIDOrdinal = reader.GetOrdinal("ChartID");
            if (!reader.IsDBNull(chartIDOrdinal))
                chart.ChartID = reader.GetInt64(chartIDOrdinal);

            int chartDataIDOrdinal = reader.GetOrdinal("ChartDataID");
            if (!reader.IsDBNull(chartDataIDOrdinal))
                chart.ChartDataID = reader.GetInt64(chartDataIDOrdinal);

            int chartSetIDOrdinal = reader.GetOrdinal("ChartSetID");
            if (!reader.IsDBNull(chartSetIDOrdinal))
                chart.ChartSetID = reader.GetInt64(chartSetIDOrdinal);

            int nameOrdinal = reader.GetOrdinal("Name");
            if (!reader.IsDBNull(nameOrdinal))
                chart.Name = reader.GetString(nameOrdinal);

            int chartTypeIDOrdinal = reader.GetOrdinal("ChartTypeID");
            if (!reader.IsDBNull(chartTypeIDOrdinal))
                chart.ChartTypeID = reader.GetInt32(chartTypeIDOrdinal);

            int sequenceOrdinal = reader.GetOrdinal("Sequence");
            if (!reader.IsDBNull(sequenceOrdinal))
                chart.Sequence = reader.GetInt32(sequenceOrdinal);

            int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(divisionIDOrdinal))
                chart.DivisionID = reader.GetInt16(divisionIDOrdinal);

            int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDOrdinal))
                chart.LocationID = reader.GetInt32(locationIDOrdinal);

            int activeOrdinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeOrdinal))
                chart.Active = reader.GetBoolean(activeOrdinal);

            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal))
                chart.Flags = reader.GetInt32(flagsOrdinal);

            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal))
                chart.CreatedOn = reader.GetDateTime(createdOnOrdinal);

            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal))
                chart.CreatedBy = reader.GetString(createdByOrdinal);

            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal))
                chart.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);

            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal))
                chart.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);

            int dataSourceIDOrdinal = reader.GetOrdinal("DataSourceID");
            if (!reader.IsDBNull(dataSourceIDOrdinal))
                chart.DataSourceID = reader.GetInt32(dataSourceIDOrdinal);
			
			// Each returned row becomes an independent Chart, and nothing here links it back to
			// the XML that was sent.
			return chart;
		}
	}
	#endregion
}
