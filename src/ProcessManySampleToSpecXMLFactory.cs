/*
 * Builds one SampleToSpec from the reader's current row by reading ten named columns. Each column
 * is looked up by name and only non-null values are assigned, so a DB null leaves the property as
 * a new SampleToSpec holds it. The caller must already have advanced the reader to a row.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class ProcessManySampleToSpecXMLFactory : IDomainObjectFactory<SampleToSpec>
	{
		public SampleToSpec Construct(IDataReader reader)
		{
			SampleToSpec sampleToSpec = new SampleToSpec();

			// GetOrdinal fails when a column is absent, so the result set must include every
			// column read here, even one whose value is null.
			int specIDColumn = reader.GetOrdinal("SpecID");
			if (!reader.IsDBNull(specIDColumn))
				sampleToSpec.SpecID = reader.GetInt32(specIDColumn);
			// The typed getters must match the column types: SampleID and JobID are read as 64-bit
			// integers, while SpecID and Flags are read as 32-bit.
			int sampleIDColumn = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(sampleIDColumn))
				sampleToSpec.SampleID = reader.GetInt64(sampleIDColumn);
			int jobIDColumn = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(jobIDColumn))
				sampleToSpec.JobID = reader.GetInt64(jobIDColumn);
			int flagsColumn = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsColumn))
				sampleToSpec.Flags = reader.GetInt32(flagsColumn);
			int createdOnColumn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnColumn))
				sampleToSpec.CreatedOn = reader.GetDateTime(createdOnColumn);
			int createdByColumn = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByColumn))
				sampleToSpec.CreatedBy = reader.GetString(createdByColumn);
			int lastUpdatedOnColumn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnColumn))
				sampleToSpec.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnColumn);
			int lastUpdatedByColumn = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByColumn))
				sampleToSpec.LastUpdatedBy = reader.GetString(lastUpdatedByColumn);
			int specNameColumn = reader.GetOrdinal("SpecName");
			if (!reader.IsDBNull(specNameColumn))
				sampleToSpec.SpecName = reader.GetString(specNameColumn);

			int actionRequiredColumn = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(actionRequiredColumn))
				sampleToSpec.ActionRequired = reader.GetString(actionRequiredColumn);

			return sampleToSpec;
		}
	}
}
