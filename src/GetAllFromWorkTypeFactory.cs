/*
 * Turns the current row of a data reader into a new WorkType by copying nine named columns into
 * matching properties, one at a time. The reader must already be on a row, because the method
 * never advances it.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal class GetAllFromWorkTypeFactory : IDomainObjectFactory<WorkType>
	{		
		public WorkType Construct(IDataReader reader)
		{
			WorkType resultWorkType = new WorkType();
			
			// Each column is found by name with GetOrdinal, so the row must contain every name
			// read here or the lookup throws. A DBNull value skips the assignment and leaves the
			// property as the new object set it.
			int ordWorkTypeID = reader.GetOrdinal("WorkTypeID");
			if (!reader.IsDBNull(ordWorkTypeID))
			resultWorkType.WorkTypeID = reader.GetInt32(ordWorkTypeID);
			
			int ordWorkTypeName = reader.GetOrdinal("WorkTypeName");
			if (!reader.IsDBNull(ordWorkTypeName))
			resultWorkType.WorkTypeName = reader.GetString(ordWorkTypeName);
			
			int ordWorkTypeDescription = reader.GetOrdinal("WorkTypeDescription");
			if (!reader.IsDBNull(ordWorkTypeDescription))
			resultWorkType.WorkTypeDescription = reader.GetString(ordWorkTypeDescription);
			
			int ordFlags = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(ordFlags))
			resultWorkType.Flags = reader.GetInt32(ordFlags);
			
			int ordCreatedOn = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(ordCreatedOn))
			resultWorkType.CreatedOn = reader.GetDateTime(ordCreatedOn);
			
			int ordCreatedBy = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(ordCreatedBy))
			resultWorkType.CreatedBy = reader.GetString(ordCreatedBy);
			
			int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(ordLastUpdatedOn))
			resultWorkType.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
			
			int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(ordLastUpdatedBy))
			resultWorkType.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
			
			// DivisionID is read with GetInt16, so the column must hold a 16-bit integer, unlike
			// the 32-bit WorkTypeID and Flags.
			int ordDivisionID = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(ordDivisionID))
				resultWorkType.DivisionID = reader.GetInt16(ordDivisionID);


			return resultWorkType;
		}
	}
}
