/*
 * Builds one WeighingData entity from the current row of a data reader, copying each column into
 * the property of the same name. Every column goes through the same three steps: look up its
 * ordinal by name, skip it if the value is DB null, and otherwise read it with the getter for its
 * stored type. A skipped column leaves the property as a newly constructed WeighingData has it.
 * The caller must move the reader onto a row before calling Construct.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlTypes;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

#endregion

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromWeighingDataFactory : IDomainObjectFactory<WeighingData>
	{
		public WeighingData Construct(IDataReader reader)
		{
			var weighingData = new WeighingData();
			// Reused for every column; each lookup overwrites it before the null check and read
			// that follow.
			int ordinal;
			
			// GetOrdinal throws IndexOutOfRangeException when the name is absent, so the result
			// set must contain every column listed here, even when its values are null.
			ordinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.CreatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.CreatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("Duration");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.Duration = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("EndDate");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.EndDate = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.Flags = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("InstrumentID");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.InstrumentID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("JobID");
			if (!reader.IsDBNull(ordinal))
			{
				// JobID is read as a 64-bit value, so its column must hold a bigint-compatible
				// type; the typed getters do not convert, and a mismatched type fails at this
				// read.
				weighingData.JobID = reader.GetInt64(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.LastUpdatedBy = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.LastUpdatedOn = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.LocationID = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("NoOfElements");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.NoOfElements = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("NoOfSamples");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.NoOfSamples = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("PageNo");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.PageNo = reader.GetInt32(ordinal);
			}
			ordinal = reader.GetOrdinal("StartDate");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.StartDate = reader.GetDateTime(ordinal);
			}
			ordinal = reader.GetOrdinal("UserName");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.UserName = reader.GetString(ordinal);
			}
			ordinal = reader.GetOrdinal("WeighingDataID");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.WeighingDataID = reader.GetInt64(ordinal);
			}
			ordinal = reader.GetOrdinal("WorkStationName");
			if (!reader.IsDBNull(ordinal))
			{
				weighingData.WorkStationName = reader.GetString(ordinal);
			}
					
			return weighingData;
		}
	}
}
