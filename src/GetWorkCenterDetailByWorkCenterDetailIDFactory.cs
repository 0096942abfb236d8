/*
 * Builds one WorkCenterDetail entity from the current row returned by the lookup of a single work
 * center detail by ID. Its column names, types and null handling are the same as in
 * GetAllFromWorkCenterDetailFactory, so a column change made in one is not picked up by the other.
 */
using System;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class GetWorkCenterDetailByWorkCenterDetailIDFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.WorkCenterDetail>
	{

		public BraveNor.LIMS.DAL.BusinessEntities.WorkCenterDetail Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.WorkCenterDetail workCenterDetail = new BraveNor.LIMS.DAL.BusinessEntities.WorkCenterDetail();
			// A missing column makes GetOrdinal throw IndexOutOfRangeException. A column that is
			// present but null is skipped, leaving the property as the new object set it.
			int workCenterDetailIDIndex = reader.GetOrdinal("WorkCenterDetailID");
			if (!reader.IsDBNull(workCenterDetailIDIndex))
			{
				// The ID is read as a 64-bit integer, matching the long taken by the by-ID
				// selection factory; a 32-bit column here throws InvalidCastException.
				workCenterDetail.WorkCenterDetailID = reader.GetInt64(workCenterDetailIDIndex);
			}
			int workCenterDetailNameIndex = reader.GetOrdinal("WorkCenterDetailName");
			if (!reader.IsDBNull(workCenterDetailNameIndex))
			{
				workCenterDetail.WorkCenterDetailName = reader.GetString(workCenterDetailNameIndex);
			}
			int workCenterIDIndex = reader.GetOrdinal("WorkCenterID");
			if (!reader.IsDBNull(workCenterIDIndex))
			{
				workCenterDetail.WorkCenterID = reader.GetInt32(workCenterIDIndex);
			}
			int digestCodeIndex = reader.GetOrdinal("DigestCode");
			if (!reader.IsDBNull(digestCodeIndex))
			{
				workCenterDetail.DigestCode = reader.GetString(digestCodeIndex);
			}
			int analysisCodeIndex = reader.GetOrdinal("AnalysisCode");
			if (!reader.IsDBNull(analysisCodeIndex))
			{
				workCenterDetail.AnalysisCode = reader.GetString(analysisCodeIndex);
			}
			int capacityIndex = reader.GetOrdinal("Capacity");
			if (!reader.IsDBNull(capacityIndex))
			{
				workCenterDetail.Capacity = reader.GetInt32(capacityIndex);
			}
			int flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex))
			{
				workCenterDetail.Flags = reader.GetInt32(flagsIndex);
			}
			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnIndex))
			{
				// GetDateTime requires a date-time column; no parsing of text values takes place.
				workCenterDetail.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
			}
			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByIndex))
			{
				workCenterDetail.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			}
			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnIndex))
			{
				workCenterDetail.CreatedOn = reader.GetDateTime(createdOnIndex);
			}
			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByIndex))
			{
				workCenterDetail.CreatedBy = reader.GetString(createdByIndex);
			}
			return workCenterDetail;
		}

	}

}
