/*
 * Turns the row a data reader currently stands on into a new SQCChartTemplate, one column at a
 * time. Construct never calls Read, so the caller must already have moved the reader onto a row
 * and calls Construct once for each row. Each column is found by name, checked for database null,
 * and copied with the getter that matches its type. A null column leaves that property at whatever
 * value a new SQCChartTemplate starts with.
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
	internal class GetAllFromSQCChartTemplateFactory : IDomainObjectFactory<SQCChartTemplate>
	{
		#region Implementation of IDomainObjectFactory

		/// <summary>
		/// Constructs a SQCChartTemplate object given a DataReader
		/// </summary>
		/// <param name="reader">A DataReader with the appropriate SQL SELECT statement executed</param>
		/// <returns>A constructed domain object</returns>
		public SQCChartTemplate Construct(IDataReader reader)
		{
			// A fresh object is made on every call, so no values carry over from an earlier row.
			SQCChartTemplate sQCChartTemplate = new SQCChartTemplate();
			// The ordinal is looked up by name on every call and not cached. If the result set
			// lacks this column, GetOrdinal throws instead of skipping the property.
			int SQCChartTemplateIDFieldIndex = reader.GetOrdinal("SQCChartTemplateID");		
			if (!reader.IsDBNull(SQCChartTemplateIDFieldIndex))
			{
				// GetInt16 needs a 16-bit column. If the procedure returns a wider type here, this
				// getter has to change with it. The same holds for DivisionID below.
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
				// Active is set only when the column holds a value, so a null in the row cannot be
				// told apart from the object's starting value.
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
			// Every property whose column was null is left untouched, so callers may get a partly
			// filled object.
			return sQCChartTemplate;
		}

		#endregion
	}
}
