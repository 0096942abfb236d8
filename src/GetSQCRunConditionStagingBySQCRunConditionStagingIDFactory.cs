/*
 * Reads one result row into a new SQCRunConditionStaging, filling fourteen properties from
 * same-named columns and SchemeID through the GetDataValue helper. It expects the reader already
 * sitting on a row and leaves advancing the reader to the caller. The column set and getters match
 * GetAllFromSQCRunConditionStagingFactory line for line, so a schema change to this table has to
 * be made in both.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using Bravenor.LIMS.DAL.DataAccess;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetSQCRunConditionStagingBySQCRunConditionStagingIDFactory : IDomainObjectFactory<SQCRunConditionStaging>
	{
		public SQCRunConditionStaging Construct(IDataReader reader)
		{
			// A fresh object is the baseline: any column that is null in the row leaves the
			// matching property as the constructor set it.
			SQCRunConditionStaging sQCRunConditionStaging = new SQCRunConditionStaging();
			
			// Columns are found by name rather than position, so column order in the result set
			// does not matter, but a missing column makes GetOrdinal throw.
			int sQCRunConditionStagingIDOrdinal = reader.GetOrdinal("SQCRunConditionStagingID");
			if (!reader.IsDBNull(sQCRunConditionStagingIDOrdinal))
				sQCRunConditionStaging.SQCRunConditionStagingID = reader.GetInt64(sQCRunConditionStagingIDOrdinal);
			
			int testIDOrdinal = reader.GetOrdinal("TestID");
			if (!reader.IsDBNull(testIDOrdinal))
				sQCRunConditionStaging.TestID = reader.GetInt64(testIDOrdinal);
			
			int statusOrdinal = reader.GetOrdinal("Status");
			if (!reader.IsDBNull(statusOrdinal))
				sQCRunConditionStaging.Status = reader.GetString(statusOrdinal);
			
			int divisionIDOrdinal = reader.GetOrdinal("DivisionID");
			// GetInt16 needs a 16-bit column value; a column returned as a wider integer type
			// would make this read fail rather than convert.
			if (!reader.IsDBNull(divisionIDOrdinal))
				sQCRunConditionStaging.DivisionID = reader.GetInt16(divisionIDOrdinal);
			
			int locationIDOrdinal = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDOrdinal))
				sQCRunConditionStaging.LocationID = reader.GetInt32(locationIDOrdinal);
			
			int digestCodeOrdinal = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(digestCodeOrdinal))
				sQCRunConditionStaging.DigestCode = reader.GetString(digestCodeOrdinal);
			
			int instrumentIDOrdinal = reader.GetOrdinal("InstrumentID");
			if (!reader.IsDBNull(instrumentIDOrdinal))
				sQCRunConditionStaging.InstrumentID = reader.GetInt32(instrumentIDOrdinal);
			
			int processedByOrdinal = reader.GetOrdinal("ProcessedBy");
			if (!reader.IsDBNull(processedByOrdinal))
				sQCRunConditionStaging.ProcessedBy = reader.GetString(processedByOrdinal);
			
			int processedOnOrdinal = reader.GetOrdinal("ProcessedOn");
			if (!reader.IsDBNull(processedOnOrdinal))
				sQCRunConditionStaging.ProcessedOn = reader.GetDateTime(processedOnOrdinal);
			
			int flagsOrdinal = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsOrdinal))
				sQCRunConditionStaging.Flags = reader.GetInt32(flagsOrdinal);
			
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnOrdinal))
				sQCRunConditionStaging.CreatedOn = reader.GetDateTime(createdOnOrdinal);
			
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByOrdinal))
				sQCRunConditionStaging.CreatedBy = reader.GetString(createdByOrdinal);
			
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
				sQCRunConditionStaging.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
			
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByOrdinal))
				sQCRunConditionStaging.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            
            // SchemeID skips the IsDBNull test used for the other columns; its null handling is
            // left to the GetDataValue helper.
            sQCRunConditionStaging.SchemeID = reader.GetDataValue<int>("SchemeID");
			return sQCRunConditionStaging;
		}
	}
}
