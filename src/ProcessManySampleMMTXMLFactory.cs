/*
 * Builds one SampleMMT from the current row of a data reader; the repository's
 * ProcessManySampleMMTXML passes it to Find as the row factory. Each column is looked up by name,
 * checked for database null, and read with a typed getter. A null column leaves that property at
 * whatever a new SampleMMT holds by default.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;

	internal class ProcessManySampleMMTXMLFactory : IDomainObjectFactory<SampleMMT>
	{

		#region IDomainObjectFactory methods

		/// <summary>
		/// Reads only the current row and never advances the reader. GetOrdinal throws when a
		/// column name is absent from the result set. The typed getters expect each column's own
		/// type: SampleID and Flags must come back as 64-bit integers, WeightUnitID as a 32-bit
		/// integer, CreatedOn and LastUpdatedOn as dates, and Weight as text.
		/// </summary>
		public SampleMMT Construct(IDataReader reader)
		{
			SampleMMT sampleMMT = new SampleMMT();
			int ordinal = reader.GetOrdinal("SampleID");
			if (!reader.IsDBNull(ordinal)) {
				sampleMMT.SampleID = reader.GetInt64(ordinal);
			}
			ordinal = reader.GetOrdinal("MoistureContent");
			if (!reader.IsDBNull(ordinal)) {
				sampleMMT.MoistureContent = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("PackageStatus");
			if (!reader.IsDBNull(ordinal)) {
				sampleMMT.PackageStatus = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("Weight");
			if (!reader.IsDBNull(ordinal)) {
				sampleMMT.Weight = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("WeightUnitID");
			if (!reader.IsDBNull(ordinal)) {
				sampleMMT.WeightUnitID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal)) {
				sampleMMT.Flags = reader.GetInt64(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal)) {
				sampleMMT.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal)) {
				sampleMMT.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal)) {
				sampleMMT.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal)) {
				sampleMMT.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("ActionRequired");
			if (!reader.IsDBNull(ordinal))
			{
				sampleMMT.ActionRequired = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("SampleComment");
			if (!reader.IsDBNull(ordinal))
			{
				sampleMMT.SampleComment = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("PackageComment");
			if (!reader.IsDBNull(ordinal))
			{
				sampleMMT.PackageComment = reader.GetString(ordinal);
			}

			return sampleMMT;
		}

		#endregion
	}

}
