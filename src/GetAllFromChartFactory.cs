/*
 * Builds one Chart from the current row of a data reader by copying fifteen named columns into the
 * matching properties. Each column is looked up by name, so the result set must contain all of
 * them or GetOrdinal throws. A NULL column leaves its property at the value a new Chart starts
 * with. The reader must already be positioned on a row.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromChartFactory : IDomainObjectFactory<Chart>
    {
		public Chart Construct(IDataReader reader)
        {
            var chart = new Chart();
			int chartIDOrdinal = reader.GetOrdinal("ChartID");
						
			if (!reader.IsDBNull(chartIDOrdinal))
			{
            	// The three chart keys are read with GetInt64, so their columns must be compatible
            	// with a 64-bit integer read.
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
            	// DivisionID is read as a 16-bit integer, unlike the other ID columns.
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
            	// Date columns are copied as DateTime values, with no time zone conversion.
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
			// The Chart is returned even if every column was NULL.
			return chart;
        }
        
        /// <summary>
        /// The factory keeps no state, so one instance can construct any number of rows.
        /// </summary>
        public GetAllFromChartFactory()
        {

        }        
    }
}
