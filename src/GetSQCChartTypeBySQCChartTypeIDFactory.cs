/*
 * Maps one row of the by-ID query result into a new SQCChartType, reading the same seven columns
 * as the get-all factory. Each value is copied only when its column is not NULL, so a NULL leaves
 * the property at its initial value.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Supplies a method for constructing an instance of the SQCChartType business entity from data in a SqlDataReader.
	/// </summary>
	sealed class GetSQCChartTypeBySQCChartTypeIDFactory : IDomainObjectFactory<SQCChartType>
	{
        public SQCChartType Construct(IDataReader reader)
		{
			var sQCChartType = new SQCChartType();

			// Columns are found by name, so their order in the result set does not matter, but
			// each one must be present or GetOrdinal fails.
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
			// The typed getters need the column to hold the matching type; GetDateTime on a
			// non-date column throws InvalidCastException.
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
