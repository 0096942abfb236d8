/*
 * Builds a Chart from one row of the chart search result set. Besides the fifteen chart columns,
 * it reads RCount, which the search procedure returns alongside each row. All sixteen columns must
 * exist by name, or GetOrdinal throws. NULL columns leave their properties unset.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetChartSearchFactory : IDomainObjectFactory<Chart>
    {
        public Chart Construct(IDataReader reader)
        {
            var chart = new Chart();
			// RCount is read first and copied onto every Chart. None of the other chart factories
			// reads it, and this is the only place this reader differs from the get-all and by-key
			// ones.
			int rCountOrdinal = reader.GetOrdinal("RCount");
			if(!reader.IsDBNull(rCountOrdinal))
			{
            	// If RCount is NULL, the property keeps its default.
            	chart.RCount = reader.GetInt32(rCountOrdinal);
			}
			int chartIDOrdinal = reader.GetOrdinal("ChartID");
						
			if (!reader.IsDBNull(chartIDOrdinal))
			{
            	// Each remaining column follows the same steps: look up the ordinal, skip it if
            	// NULL, and read it with the typed getter.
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
            	// DivisionID is read with GetInt16, so the column must suit a 16-bit integer read.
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
            	// Dates are copied exactly as the reader returns them.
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
			// The Chart is returned even when every column was NULL.
			return chart;
        }
        
        /// <summary>
        /// The factory holds no state, so one instance can serve every row of a result set.
        /// </summary>
        public GetChartSearchFactory()
        {

        }

    }
}
