/*
 * Maps one search-result row from a data reader onto a new SQCChartTemplate. The columns and
 * getters match the other chart template row factories, except that RCount is read first. The
 * caller positions the reader with Read and calls Construct once per row. Each column is found by
 * name and copied only when it is not a database null.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
	/// Class for creating SQCChartTemplate objects from a given DataReader
	/// 
	/// </summary>
	internal class GetSQCChartTemplateSearchFactory : IDomainObjectFactory<SQCChartTemplate>
	{
		#region Implementation of IDomainObjectFactory

		/// <summary>
		/// Constructs a SQCChartTemplate object given a DataReader
		/// </summary>
		/// <param name="reader">A DataReader with the appropriate SQL SELECT statement executed</param>
		/// <returns>A constructed domain object</returns>
		public SQCChartTemplate Construct(IDataReader reader)
		{
			// Starting from a new object means a row with null columns cannot inherit values from
			// the previous row.
			SQCChartTemplate sQCChartTemplate = new SQCChartTemplate();
			// RCount is looked up on every row, so the search procedure must return this column on
			// each row it sends. Otherwise GetOrdinal throws.
			int RCountFieldIndex = reader.GetOrdinal("RCount");			
			if (!reader.IsDBNull(RCountFieldIndex))
			{
				// RCount is read as a 32-bit integer and stored on the entity beside the
				// template's own fields.
				sQCChartTemplate.RCount = reader.GetInt32(RCountFieldIndex);
			}
			int SQCChartTemplateIDFieldIndex = reader.GetOrdinal("SQCChartTemplateID");		
			if (!reader.IsDBNull(SQCChartTemplateIDFieldIndex))
			{
				// The ID uses GetInt16, matching the Int16 search parameter sent by
				// GetSQCChartTemplateSearchSelectionFactory.
				sQCChartTemplate.SQCChartTemplateID = reader.GetInt16(SQCChartTemplateIDFieldIndex);
			}
			int NameFieldIndex = reader.GetOrdinal("Name");		
			if (!reader.IsDBNull(NameFieldIndex))
			{
				sQCChartTemplate.Name = reader.GetString(NameFieldIndex);
			}
			int SQCChartTypeIDFieldIndex = reader.GetOrdinal("SQCChartTypeID");		
			if (!reader.IsDBNull(SQCChartTypeIDFieldIndex))
			{
				sQCChartTemplate.SQCChartTypeID = reader.GetInt32(SQCChartTypeIDFieldIndex);
			}
			int SequenceFieldIndex = reader.GetOrdinal("Sequence");		
			if (!reader.IsDBNull(SequenceFieldIndex))
			{
				sQCChartTemplate.Sequence = reader.GetInt32(SequenceFieldIndex);
			}
			int SQCDataSourceIDFieldIndex = reader.GetOrdinal("SQCDataSourceID");		
			if (!reader.IsDBNull(SQCDataSourceIDFieldIndex))
			{
				sQCChartTemplate.SQCDataSourceID = reader.GetInt32(SQCDataSourceIDFieldIndex);
			}
			int LocationIDFieldIndex = reader.GetOrdinal("LocationID");		
			if (!reader.IsDBNull(LocationIDFieldIndex))
			{
				sQCChartTemplate.LocationID = reader.GetInt32(LocationIDFieldIndex);
			}
			int DivisionIDFieldIndex = reader.GetOrdinal("DivisionID");		
			if (!reader.IsDBNull(DivisionIDFieldIndex))
			{
				sQCChartTemplate.DivisionID = reader.GetInt16(DivisionIDFieldIndex);
			}
			int ActiveFieldIndex = reader.GetOrdinal("Active");		
			if (!reader.IsDBNull(ActiveFieldIndex))
			{
				// A null Active column leaves the property at its starting value instead of
				// setting false.
				sQCChartTemplate.Active = reader.GetBoolean(ActiveFieldIndex);
			}
			int FlagsFieldIndex = reader.GetOrdinal("Flags");		
			if (!reader.IsDBNull(FlagsFieldIndex))
			{
				sQCChartTemplate.Flags = reader.GetInt32(FlagsFieldIndex);
			}
			int CreatedOnFieldIndex = reader.GetOrdinal("CreatedOn");		
			if (!reader.IsDBNull(CreatedOnFieldIndex))
			{
				sQCChartTemplate.CreatedOn = reader.GetDateTime(CreatedOnFieldIndex);
			}
			int CreatedByFieldIndex = reader.GetOrdinal("CreatedBy");		
			if (!reader.IsDBNull(CreatedByFieldIndex))
			{
				sQCChartTemplate.CreatedBy = reader.GetString(CreatedByFieldIndex);
			}
			int LastUpdatedOnFieldIndex = reader.GetOrdinal("LastUpdatedOn");		
			if (!reader.IsDBNull(LastUpdatedOnFieldIndex))
			{
				sQCChartTemplate.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnFieldIndex);
			}
			int LastUpdatedByFieldIndex = reader.GetOrdinal("LastUpdatedBy");		
			if (!reader.IsDBNull(LastUpdatedByFieldIndex))
			{
				sQCChartTemplate.LastUpdatedBy = reader.GetString(LastUpdatedByFieldIndex);
			}
			// The returned object holds only the columns that had values in this row.
			return sQCChartTemplate;
		}

		#endregion
	}
}
