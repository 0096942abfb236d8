/*
 * Turns one row of a search result into a new SampleMMT, reading RCount plus the same thirteen
 * sample columns as the single-sample row. Columns read through GetOrdinal are copied only when
 * they are not null, so a null leaves the property as the new object sets it. Accreditation goes
 * through the GetDataValue helper.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Bravenor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetSampleMMTSearchFactory : IDomainObjectFactory<SampleMMT>
	{
		/// <summary>
		/// The reader must be positioned on a row, and it is not advanced here. Every row must
		/// carry RCount alongside the sample columns, or GetOrdinal throws.
		/// </summary>
		public SampleMMT Construct(IDataReader reader)
		{
			SampleMMT sampleMMT = new SampleMMT();
			// RCount is read from each row, so every SampleMMT built holds the value its own row
			// carries.
			Int32 iCount = reader.GetOrdinal("RCount");
			if (! reader.IsDBNull(iCount))
			{
				// RCount must be a 32-bit integer column, whereas SampleID and Flags are read as
				// 64-bit.
				sampleMMT.RCount = reader.GetInt32(iCount);
			}
			Int32 iSampleID = reader.GetOrdinal("SampleID");
			if (! reader.IsDBNull(iSampleID))
			{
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
				// Weight is read as text, so its column must be a string type.
				sampleMMT.Weight =  reader.GetString(iWeight);
			}
			Int32 iWeightUnitID = reader.GetOrdinal("WeightUnitID");
			if (! reader.IsDBNull(iWeightUnitID))
			{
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
			// Accreditation has no IsDBNull guard here; its null handling is whatever GetDataValue
			// does.
			sampleMMT.Accreditation = reader.GetDataValue<string> ("Accreditation");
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
