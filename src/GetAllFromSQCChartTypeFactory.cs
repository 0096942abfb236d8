/*
 * Turns the current row of a data reader into a new SQCChartType by copying seven columns by name:
 * the ID, Name, Flags and the two created and last-updated pairs. Each column is looked up by
 * ordinal, and a database NULL skips its assignment, so that property keeps whatever value the new
 * object started with.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	class GetAllFromSQCChartTypeFactory : IDomainObjectFactory<SQCChartType> 
	{
        public SQCChartType Construct( IDataReader reader )
		{
			var sQCChartType = new SQCChartType();

			// GetOrdinal needs this column to exist in the result set, and the caller must already
			// have moved the reader onto a row.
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
