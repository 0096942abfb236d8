/*
 * Builds one SampleType from the reader's current row by reading twelve named columns. Only
 * non-null values are assigned, so a DB null leaves the property as a new SampleType holds it. The
 * caller must already have advanced the reader to a row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManySampleTypeXMLFactory : IDomainObjectFactory<SampleType>
	{
		public SampleType Construct(IDataReader reader)
		{
			SampleType sampleType = new SampleType();

			// Every column must be present in the result set, because GetOrdinal fails on an
			// unknown name even when the value itself would be null.
			int sampleTypeIDColumn = reader.GetOrdinal("SampleTypeID");
			if (!reader.IsDBNull(sampleTypeIDColumn))
				sampleType.SampleTypeID = reader.GetInt32(sampleTypeIDColumn);
			int locationIDColumn = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDColumn))
				sampleType.LocationID = reader.GetInt32(locationIDColumn);
			int sampleTypeNameColumn = reader.GetOrdinal("SampleTypeName");
			if (!reader.IsDBNull(sampleTypeNameColumn))
				sampleType.SampleTypeName = reader.GetString(sampleTypeNameColumn);
			int sampleTypeDescriptionColumn = reader.GetOrdinal("SampleTypeDescription");
			if (!reader.IsDBNull(sampleTypeDescriptionColumn))
				sampleType.SampleTypeDescription = reader.GetString(sampleTypeDescriptionColumn);
			// Active is read with GetBoolean, so the column must come back as a boolean (bit)
			// value.
			int activeColumn = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeColumn))
				sampleType.Active = reader.GetBoolean(activeColumn);
			int createdOnColumn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnColumn))
				sampleType.CreatedOn = reader.GetDateTime(createdOnColumn);
			int createdByColumn = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByColumn))
				sampleType.CreatedBy = reader.GetString(createdByColumn);
			int lastUpdatedOnColumn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnColumn))
				sampleType.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumn);
			int lastUpdatedByColumn = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByColumn))
				sampleType.LastUpdatedBy = reader.GetString(lastUpdatedByColumn);
			// DivisionID is read as a 16-bit integer, unlike the 32-bit IDs above, so a wider
			// column type would make GetInt16 fail.
			int divisionIDColumn = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDColumn))
				sampleType.DivisionID = reader.GetInt16(divisionIDColumn);
			int flagsColumn = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsColumn))
				sampleType.Flags = reader.GetInt32(flagsColumn);

			int actionRequiredColumn = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(actionRequiredColumn))
				sampleType.ActionRequired = reader.GetString(actionRequiredColumn);

			return sampleType;
		}

	}
}
