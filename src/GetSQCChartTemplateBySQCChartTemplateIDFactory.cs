/*
 * Fills one SQCChartTemplate from the current row of a data reader. It reads the same thirteen
 * columns, with the same getters, as GetAllFromSQCChartTemplateFactory. Each column is located by
 * name, skipped when it holds a database null, and otherwise copied with the typed getter for its
 * column type. Advancing the reader with Read is left to the caller, and this method only consumes
 * the row it is on.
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
	internal sealed class GetSQCChartTemplateBySQCChartTemplateIDFactory : IDomainObjectFactory<SQCChartTemplate>
	{
		#region Implementation of IDomainObjectFactory

		/// <summary>
		/// Constructs a SQCChartTemplate object given a DataReader
		/// </summary>
		/// <param name="reader">A DataReader with the appropriate SQL SELECT statement executed</param>
		/// <returns>A constructed domain object</returns>
		public SQCChartTemplate Construct(IDataReader reader)
		{
			// A new instance per call keeps rows independent. Properties whose columns are null
			// keep the object's starting values.
			SQCChartTemplate sQCChartTemplate = new SQCChartTemplate();
			// GetOrdinal throws when the named column is absent from the result set, so the
			// procedure must return every column read below.
			int SQCChartTemplateIDFieldIndex = reader.GetOrdinal("SQCChartTemplateID");		
			if (!reader.IsDBNull(SQCChartTemplateIDFieldIndex))
			{
				// The template ID is read as a 16-bit integer, while most other IDs here use
				// GetInt32.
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
				// DivisionID uses GetInt16 although LocationID just above uses GetInt32, so each
				// getter must match its own column's type.
				sQCChartTemplate.DivisionID = reader.GetInt16(DivisionIDFieldIndex);
			}
			int ActiveFieldIndex = reader.GetOrdinal("Active");		
			if (!reader.IsDBNull(ActiveFieldIndex))
			{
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
				// Both date columns are read with GetDateTime. A null date simply leaves the
				// property unset.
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
			// The object is returned even if every column was null.
			return sQCChartTemplate;
		}

		#endregion
	}
}
