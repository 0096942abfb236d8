using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Defines the construction factory for records from DataReader to <see cref="SQCGroup"/> business entity objects
	/// as they are retrieved from the "GetSQCGroupSearch" procedure.
	/// </summary>
	internal class GetSQCGroupSearchFactory : IDomainObjectFactory<SQCGroup>
	{
		/// <summary>
		/// Constructs a <see cref="SQCGroup"/> from the values of a specified <see cref="IDataReader"/>. 
		/// </summary>
		/// <param name="reader">The <see cref="IDataReader"/> from which the business entity data is read.</param> 
		/// <returns>
		/// The <see cref="SQCGroup"/> that has been constructed from the specified <see cref="IDataReader"/>.
		/// </returns>
		public SQCGroup Construct(IDataReader reader)
		{
			SQCGroup sQCGroup = new SQCGroup();
			// RCount is present only in the search result set and, with paging, presumably holds
			// the total row count. It must be returned by the search procedure or GetOrdinal
			// throws.
			int rCountIndex = reader.GetOrdinal("RCount");
			if (!reader.IsDBNull(rCountIndex))
			{
				// RCount is a plain int, so a DBNull value leaves it at 0.
				sQCGroup.RCount = reader.GetInt32(rCountIndex);
			}

			int sQCGroupIDIndex = reader.GetOrdinal("SQCGroupID");
			if (!reader.IsDBNull(sQCGroupIDIndex))
			{
				sQCGroup.SQCGroupID = reader.GetInt64(sQCGroupIDIndex);
			}

			int groupNameIndex = reader.GetOrdinal("GroupName");
			if (!reader.IsDBNull(groupNameIndex))
			{
				sQCGroup.GroupName = reader.GetString(groupNameIndex);
			}

			int groupTypeIDIndex = reader.GetOrdinal("GroupTypeID");
			if (!reader.IsDBNull(groupTypeIDIndex))
			{
				sQCGroup.GroupTypeID = reader.GetInt32(groupTypeIDIndex);
			}

			int belongsToIndex = reader.GetOrdinal("BelongsTo");
			if (!reader.IsDBNull(belongsToIndex))
			{
				sQCGroup.BelongsTo = reader.GetString(belongsToIndex);
			}

			int recordIDIndex = reader.GetOrdinal("RecordID");
			if (!reader.IsDBNull(recordIDIndex))
			{
				sQCGroup.RecordID = reader.GetString(recordIDIndex);
			}

			int sequenceIndex = reader.GetOrdinal("Sequence");
			if (!reader.IsDBNull(sequenceIndex))
			{
				sQCGroup.Sequence = reader.GetInt32(sequenceIndex);
			}

			int locationIDIndex = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDIndex))
			{
				sQCGroup.LocationID = reader.GetInt32(locationIDIndex);
			}

			int divisionIDIndex = reader.GetOrdinal("DivisionID");
			if (!reader.IsDBNull(divisionIDIndex))
			{
				// GetInt16 needs a smallint DivisionID column.
				sQCGroup.DivisionID = reader.GetInt16(divisionIDIndex);
			}

			int activeIndex = reader.GetOrdinal("Active");
			if (!reader.IsDBNull(activeIndex))
			{
				sQCGroup.Active = reader.GetBoolean(activeIndex);
			}

			int flagsIndex = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsIndex))
			{
				sQCGroup.Flags = reader.GetInt32(flagsIndex);
			}

			int createdOnIndex = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnIndex))
			{
				sQCGroup.CreatedOn = (DateTime?)reader.GetDateTime(createdOnIndex);
			}

			int createdByIndex = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByIndex))
			{
				sQCGroup.CreatedBy = reader.GetString(createdByIndex);
			}

			int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnIndex))
			{
				sQCGroup.LastUpdatedOn = (DateTime?)reader.GetDateTime(lastUpdatedOnIndex);
			}

			int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByIndex))
			{
				sQCGroup.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
			}

			return sQCGroup;
		}
	}
}
