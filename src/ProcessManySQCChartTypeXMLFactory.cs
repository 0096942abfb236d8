/*
 * Reads each row returned by the ProcessManySQCChartTypeXML procedure into a new SQCChartType,
 * taking the seven entity columns plus ActionRequired. As in the other SQCChartType factories,
 * columns are found by name and a NULL skips that property.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Supplies a method for constructing an instance of the SQCChartType business entity from data in a SqlDataReader.
	/// </summary>
	class ProcessManySQCChartTypeXMLFactory : IDomainObjectFactory<SQCChartType> 
	{
        public SQCChartType Construct(IDataReader reader)
		{
			var sQCChartType = new SQCChartType();
			// Each block looks up the ordinal once and uses it for both the NULL check and the
			// typed read.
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
			
			// ActionRequired is read as a string and stored on the entity, so this procedure's
			// result set must include it, unlike the get-all and by-ID results, whose factories do
			// not read it.
			int actionRequiredColumnOrdinal = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(actionRequiredColumnOrdinal))
				sQCChartType.ActionRequired = reader.GetString(actionRequiredColumnOrdinal);
			
			return sQCChartType;
		}
	}
}
