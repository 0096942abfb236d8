/*
 * Turns the row a data reader is currently on into a new NormaliseSet, one column at a time.
 * Construct never calls Read, so whatever drives the reader must already have moved it onto a row
 * and calls this once per row. Each column is found by name, so column order in the result set
 * does not matter, but every named column must be present.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetAllFromNormaliseSetFactory is a class to construct the GetAllFromNormaliseSetFactory data access component object.
    /// Contains methods to construct objects.
    /// </summary>
	internal class GetAllFromNormaliseSetFactory: IDomainObjectFactory<NormaliseSet>
	{
         /// <summary>
         /// Constructs NormaliseSet with data from database.
         /// </summary>
         /// <param name="reader">NormaliseSet reader.</param>
         /// <returns>NormaliseSet object is returned.</returns>
		public NormaliseSet Construct(IDataReader reader)
		{
			// Any column that comes back NULL skips its assignment, so the matching property keeps
			// the value this new object starts with.
			var normaliseSet = new NormaliseSet();
            // GetOrdinal throws IndexOutOfRangeException if the result set has no column of this
            // name. The lookup is repeated on every row.
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
                normaliseSet.Active = reader.GetBoolean(activeIndex);
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                normaliseSet.CreatedBy = reader.GetString(createdByIndex);
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
                normaliseSet.CreatedOn = reader.GetDateTime(createdOnIndex);
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
                normaliseSet.Flags = reader.GetInt32(flagsIndex);
            // The name HignLimit is passed to GetOrdinal exactly as written, so the result set's
            // column must carry this name.
            int hignLimitIndex = reader.GetOrdinal("HignLimit");
            if (!reader.IsDBNull(hignLimitIndex))
                normaliseSet.HignLimit = reader.GetDecimal(hignLimitIndex);
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
                normaliseSet.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
                normaliseSet.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
                normaliseSet.LocationID = reader.GetInt32(locationIDIndex);
            // LowLimit, MaxFactor and HignLimit are read with GetDecimal, so these columns must
            // come back as a decimal type or the read throws InvalidCastException.
            int lowLimitIndex = reader.GetOrdinal("LowLimit");
            if (!reader.IsDBNull(lowLimitIndex))
                normaliseSet.LowLimit = reader.GetDecimal(lowLimitIndex);
            int maxFactorIndex = reader.GetOrdinal("MaxFactor");
            if (!reader.IsDBNull(maxFactorIndex))
                normaliseSet.MaxFactor = reader.GetDecimal(maxFactorIndex);
            // The key gets the same NULL check as every other column. A NULL NormaliseSetID
            // therefore leaves the property unset rather than failing here.
            int normaliseSetIDIndex = reader.GetOrdinal("NormaliseSetID");
            if (!reader.IsDBNull(normaliseSetIDIndex))
                normaliseSet.NormaliseSetID = reader.GetInt32(normaliseSetIDIndex);
            int normaliseSetNameIndex = reader.GetOrdinal("NormaliseSetName");
            if (!reader.IsDBNull(normaliseSetNameIndex))
                normaliseSet.NormaliseSetName = reader.GetString(normaliseSetNameIndex);
			return normaliseSet;
		}
	}
}
