/*
 * Reads one NormaliseSet out of the reader's current row, using the same column names, types and
 * NULL handling as GetAllFromNormaliseSetFactory. The caller positions the reader before calling
 * Construct, and each call allocates a fresh object. Because columns are looked up by name, the
 * selecting procedure may return them in any order, but it must return all of them.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// GetNormaliseSetByNormaliseSetIDFactory is a class to construct the GetNormaliseSetByNormaliseSetIDFactory data access component object.
    /// Contains methods to construct objects.
    /// </summary>
	internal sealed class GetNormaliseSetByNormaliseSetIDFactory: IDomainObjectFactory<NormaliseSet>
	{
         /// <summary>
         /// Constructs NormaliseSet with data from database.
         /// </summary>
         /// <param name="reader">NormaliseSet reader.</param>
         /// <returns>NormaliseSet object is returned.</returns>
		public NormaliseSet Construct(IDataReader reader)
		{
			// Properties whose columns are NULL are never assigned, so they keep whatever this
			// constructor set.
			var normaliseSet = new NormaliseSet();
            // A missing column makes GetOrdinal throw IndexOutOfRangeException before any value is
            // read.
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
            // The name is matched against the result set as written, HignLimit included.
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
            // The decimal columns must arrive as decimals. A float or string column makes
            // GetDecimal throw InvalidCastException.
            int lowLimitIndex = reader.GetOrdinal("LowLimit");
            if (!reader.IsDBNull(lowLimitIndex))
                normaliseSet.LowLimit = reader.GetDecimal(lowLimitIndex);
            int maxFactorIndex = reader.GetOrdinal("MaxFactor");
            if (!reader.IsDBNull(maxFactorIndex))
                normaliseSet.MaxFactor = reader.GetDecimal(maxFactorIndex);
            // Even the key is optional here: a NULL NormaliseSetID leaves the property at its
            // starting value, with no error raised.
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
