/*
 * Turns the current row of a data reader into a new SampleMMT by copying twelve columns, looked up
 * by name, into the matching properties. A database null skips the assignment, so the property
 * keeps whatever value the new object starts with. A null column and a property that was never set
 * therefore look the same on the result.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromSampleMMTFactory : IDomainObjectFactory<SampleMMT>
	{
		/// <summary>
		/// The reader must already be positioned on a row. Construct reads that row but never
		/// advances the reader, so the caller drives Read and calls this once per row. A column
		/// missing from the result makes GetOrdinal throw; it is not skipped.
		/// </summary>
		public SampleMMT Construct(IDataReader reader)
		{
			SampleMMT sampleMMT = new SampleMMT();
			Int32 iSampleID = reader.GetOrdinal("SampleID");
			if (! reader.IsDBNull(iSampleID))
			{
				// The typed getters do no conversion, so SampleID must come back as a 64-bit
				// integer column; a 32-bit column would fail the cast.
				sampleMMT.SampleID =  reader.GetInt64(iSampleID);
			}
			Int32 iMoistureContent = reader.GetOrdinal("MoistureContent");
			if (! reader.IsDBNull(iMoistureContent))
			{
				sampleMMT.MoistureContent =  reader.GetString(iMoistureContent);
			}
			Int32 iPackageStatus = reader.GetOrdinal("PackageStatus");
			if (! reader.IsDBNull(iPackageStatus))
			{
				sampleMMT.PackageStatus =  reader.GetString(iPackageStatus);
			}
			Int32 iWeight = reader.GetOrdinal("Weight");
			if (! reader.IsDBNull(iWeight))
			{
				// Weight is read as text rather than as a number, so its column must be a string
				// type.
				sampleMMT.Weight =  reader.GetString(iWeight);
			}
			Int32 iWeightUnitID = reader.GetOrdinal("WeightUnitID");
			if (! reader.IsDBNull(iWeightUnitID))
			{
				// WeightUnitID is read as a 32-bit integer, while SampleID and Flags are read as
				// 64-bit; each getter must match its column's type.
				sampleMMT.WeightUnitID =  reader.GetInt32(iWeightUnitID);
			}
			Int32 iFlags = reader.GetOrdinal("Flags");
			if (! reader.IsDBNull(iFlags))
			{
				sampleMMT.Flags =  reader.GetInt64(iFlags);
			}
			Int32 iCreatedOn = reader.GetOrdinal("CreatedOn");
			if (! reader.IsDBNull(iCreatedOn))
			{
				sampleMMT.CreatedOn =  reader.GetDateTime(iCreatedOn);
			}
			Int32 iCreatedBy = reader.GetOrdinal("CreatedBy");
			if (! reader.IsDBNull(iCreatedBy))
			{
				sampleMMT.CreatedBy =  reader.GetString(iCreatedBy);
			}
			Int32 iLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (! reader.IsDBNull(iLastUpdatedOn))
			{
				sampleMMT.LastUpdatedOn =  reader.GetDateTime(iLastUpdatedOn);
			}
			Int32 iLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (! reader.IsDBNull(iLastUpdatedBy))
			{
				sampleMMT.LastUpdatedBy =  reader.GetString(iLastUpdatedBy);
			}
			Int32 iSampleComment = reader.GetOrdinal("SampleComment");
			if (! reader.IsDBNull(iSampleComment))
			{
				sampleMMT.SampleComment =  reader.GetString(iSampleComment);
			}
			Int32 iPackageComment = reader.GetOrdinal("PackageComment");
			if (! reader.IsDBNull(iPackageComment))
			{
				sampleMMT.PackageComment =  reader.GetString(iPackageComment);
			}
			return sampleMMT;
		}
	}
}
