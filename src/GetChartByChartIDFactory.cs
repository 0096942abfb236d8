/*
 * Builds a Chart from the current row of the chart-by-key result set, setting each property only
 * when its column is not NULL. All fifteen columns must be present by name, or GetOrdinal throws
 * before the Chart is returned. The column list and getters are identical to
 * GetAllFromChartFactory, so a schema change needs the same edit in both.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetChartByChartIDFactory : IDomainObjectFactory<Chart>
    {
        /// <summary>
        /// Called once per row; it never advances the reader.
        /// </summary>
        public Chart Construct(IDataReader reader)
        {
            var chart = new Chart();
			// Ordinals are looked up on every call, so column order in the result set does not
			// matter.
			int chartIDOrdinal = reader.GetOrdinal("ChartID");
						
			if (!reader.IsDBNull(chartIDOrdinal))
			{
            	// ChartID is read as a 64-bit value, matching the long key that
            	// GetChartByChartIDSelectionFactory sends.
            	chart.ChartID = reader.GetInt64(chartIDOrdinal);
			}
			int chartDataIDOrdinal = reader.GetOrdinal("ChartDataID");
            if(!reader.IsDBNull(chartDataIDOrdinal))
            {
            	chart.ChartDataID = reader.GetInt64(chartDataIDOrdinal);
            }
			int chartSetIDOrdinal = reader.GetOrdinal("ChartSetID");
            if(!reader.IsDBNull(chartSetIDOrdinal))
            {
            	chart.ChartSetID = reader.GetInt64(chartSetIDOrdinal);
            }
			int nameOrdinal = reader.GetOrdinal("Name");
						
			if (!reader.IsDBNull(nameOrdinal))
			{
            	chart.Name = reader.GetString(nameOrdinal);
			}
			int chartTypeIDOrdinal = reader.GetOrdinal("ChartTypeID");
            if(!reader.IsDBNull(chartTypeIDOrdinal))
            {
            	chart.ChartTypeID = reader.GetInt32(chartTypeIDOrdinal);
            }
			int sequenceOrdinal = reader.GetOrdinal("Sequence");
            if(!reader.IsDBNull(sequenceOrdinal))
            {
            	chart.Sequence = reader.GetInt32(sequenceOrdinal);
            }
			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
            if(!reader.IsDBNull(divisionIDOrdinal))
            {
            	// DivisionID alone uses GetInt16, so its column must suit a 16-bit integer read.
            	chart.DivisionID = reader.GetInt16(divisionIDOrdinal);
            }
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
            if(!reader.IsDBNull(locationIDOrdinal))
            {
            	chart.LocationID = reader.GetInt32(locationIDOrdinal);
            }
			int activeOrdinal = reader.GetOrdinal("Active");
            if(!reader.IsDBNull(activeOrdinal))
            {
            	// Active is read as a Boolean; when it is NULL, the property keeps its default.
            	chart.Active = reader.GetBoolean(activeOrdinal);
            }
			int flagsOrdinal = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsOrdinal))
            {
            	chart.Flags = reader.GetInt32(flagsOrdinal);
            }
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if(!reader.IsDBNull(createdOnOrdinal))
            {
            	// Both date columns are copied as DateTime values, with no conversion.
            	chart.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
						
			if (!reader.IsDBNull(createdByOrdinal))
			{
            	chart.CreatedBy = reader.GetString(createdByOrdinal);
			}
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if(!reader.IsDBNull(lastUpdatedOnOrdinal))
            {
            	chart.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
						
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
            	chart.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}
			int dataSourceIDOrdinal = reader.GetOrdinal("DataSourceID");
            if(!reader.IsDBNull(dataSourceIDOrdinal))
            {
            	chart.DataSourceID = reader.GetInt32(dataSourceIDOrdinal);
            }
			// A Chart is always returned, with unset properties wherever a column was NULL.
			return chart;
        }
    }
}
