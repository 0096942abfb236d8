/*
 * Builds one SQCChartType for each search result row, reading RCount in addition to the seven
 * columns that the other SQCChartType factories read. Every column is matched by name, and a NULL
 * value skips its assignment.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	class GetSQCChartTypeSearchFactory : IDomainObjectFactory<SQCChartType> 
	{
        public SQCChartType Construct( IDataReader reader )
		{
			var sQCChartType = new SQCChartType();

			// RCount is read from every row, so the search result must return this column beside
			// the entity columns; the value is stored on each entity it is read with.
			int rCountColumnOrdinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCountColumnOrdinal))
				sQCChartType.RCount = reader.GetInt32(rCountColumnOrdinal);
		
			// After RCount, the remaining columns are read the same way as in
			// GetAllFromSQCChartTypeFactory.
			int sQCChartTypeIDColumnOrdinal = reader.GetOrdinal("SQCChartTypeID");
			if (!reader.IsDBNull(sQCChartTypeIDColumnOrdinal))
				sQCChartType.SQCChartTypeID = reader.GetInt32(sQCChartTypeIDColumnOrdinal);
			
			int nameColumnOrdinal = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(nameColumnOrdinal))
				sQCChartType.Name = reader.GetString(nameColumnOrdinal);
			
			int flagsColumnOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsColumnOrdinal))
				sQCChartType.Flags = reader.GetInt32(flagsColumnOrdinal);
			
			int createdOnColumnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnColumnOrdinal))
				sQCChartType.CreatedOn = reader.GetDateTime(createdOnColumnOrdinal);
			
			int createdByColumnOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByColumnOrdinal))
				sQCChartType.CreatedBy = reader.GetString(createdByColumnOrdinal);
			
			int lastUpdatedOnColumnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnColumnOrdinal))
				sQCChartType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumnOrdinal);
			
			int lastUpdatedByColumnOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByColumnOrdinal))
				sQCChartType.LastUpdatedBy = reader.GetString(lastUpdatedByColumnOrdinal);
			
			return sQCChartType;		
		}
	}
}
