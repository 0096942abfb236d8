/*
 * Builds an SQCDataSourceSeries from one row of the search stored procedure's result. It reads the
 * same columns as the plain lookup factories, plus RCount. Each value is copied only when it is
 * not database null.
 */
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess 
{ 
	internal class GetSQCDataSourceSeriesSearchFactory: IDomainObjectFactory<SQCDataSourceSeries>
	{
		/// <summary>
		/// Handles only the current row. The caller iterates the reader and calls this once per
		/// row, so RCount is read again for each row.
		/// </summary>
		public SQCDataSourceSeries Construct(IDataReader reader)
		{
			SQCDataSourceSeries instance = new SQCDataSourceSeries();
			
			// RCount is the one column here that the other SQCDataSourceSeries factories do not
			// read, so the search procedure's result must include it or GetOrdinal throws.
			int RCountOrdinal = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(RCountOrdinal))
			{
				instance.RCount = reader.GetInt32(RCountOrdinal);
			}
			int SQCDataSourceSeriesIDOrdinal = reader.GetOrdinal("SQCDataSourceSeriesID");
			if (!reader.IsDBNull(SQCDataSourceSeriesIDOrdinal))
			{
				instance.SQCDataSourceSeriesID = reader.GetInt32(SQCDataSourceSeriesIDOrdinal);
			}
			int SQCDataSourceIDOrdinal = reader.GetOrdinal("SQCDataSourceID");
			if (!reader.IsDBNull(SQCDataSourceIDOrdinal))
			{
				instance.SQCDataSourceID = reader.GetInt32(SQCDataSourceIDOrdinal);
			}
			int NameOrdinal = reader.GetOrdinal("Name");
			if (!reader.IsDBNull(NameOrdinal))
			{
				instance.Name = reader.GetString(NameOrdinal);
			}
			int DataPointTypeIDOrdinal = reader.GetOrdinal("DataPointTypeID");
			if (!reader.IsDBNull(DataPointTypeIDOrdinal))
			{
				instance.DataPointTypeID = reader.GetInt32(DataPointTypeIDOrdinal);
			}
			int ColumnNameOrdinal = reader.GetOrdinal("ColumnName");
			if (!reader.IsDBNull(ColumnNameOrdinal))
			{
				instance.ColumnName = reader.GetString(ColumnNameOrdinal);
			}
			int FlagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(FlagsOrdinal))
			{
				instance.Flags = reader.GetInt32(FlagsOrdinal);
			}
			int CreatedOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(CreatedOnOrdinal))
			{
				instance.CreatedOn = reader.GetDateTime(CreatedOnOrdinal);
			}
			int CreatedByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(CreatedByOrdinal))
			{
				instance.CreatedBy = reader.GetString(CreatedByOrdinal);
			}
			int LastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(LastUpdatedOnOrdinal))
			{
				instance.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnOrdinal);
			}
			int LastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(LastUpdatedByOrdinal))
			{
				instance.LastUpdatedBy = reader.GetString(LastUpdatedByOrdinal);
			}
			// Properties whose columns were null are left untouched rather than cleared.
			return instance;
		}
	}
	
}
