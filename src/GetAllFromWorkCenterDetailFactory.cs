/*
 * Builds one WorkCenterDetail business entity from the current row of a data reader. Each column
 * is looked up by name, checked for database null, and copied with a getter that matches its
 * expected type. A null column leaves its property as the new object's constructor set it.
 */
using System;
using System.Data;
namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromWorkCenterDetailFactory : IDomainObjectFactory<BraveNor.LIMS.DAL.BusinessEntities.WorkCenterDetail>
	{

		public BraveNor.LIMS.DAL.BusinessEntities.WorkCenterDetail Construct(IDataReader reader)
		{
			BraveNor.LIMS.DAL.BusinessEntities.WorkCenterDetail workCenterDetail = new BraveNor.LIMS.DAL.BusinessEntities.WorkCenterDetail();
			// GetOrdinal finds columns by name, so their order in the result set does not matter.
			// A missing column, however, throws IndexOutOfRangeException before anything is
			// returned.
			int workCenterDetailIDIndex = reader.GetOrdinal("WorkCenterDetailID");
			if (!reader.IsDBNull(workCenterDetailIDIndex))
			{
				// GetInt64 needs a 64-bit integer column. A column of another type, such as a
				// 32-bit one, makes the typed getter throw InvalidCastException rather than
				// convert.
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
			// Only the current row is read; advancing the reader is left to the caller.
			return workCenterDetail;
		}

	}

}
