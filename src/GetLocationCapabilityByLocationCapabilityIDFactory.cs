/*
 * Maps the row returned for a single LocationCapabilityID onto a new LocationCapability. It reads
 * the same seven columns as GetAllFromLocationCapabilityFactory, each by name and only when it is
 * not DBNull, so the two factories need to change together when the LocationCapability columns
 * change.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics.CodeAnalysis;
    using BraveNor.LIMS.DAL.BusinessEntities;

    /// <summary>
    /// A factory for constructing LocationCapability domain objects.
    /// </summary>
    internal sealed class GetLocationCapabilityByLocationCapabilityIDFactory : IDomainObjectFactory<LocationCapability>
    {
        #region IDomainObjectFactory<LocationCapability> Members

        /// <summary>
        /// Constructs the LocationCapability domain object from the current row of the specified data reader.
        /// </summary>
        /// <param name="reader">The data reader.</param>
        /// <returns>The LocationCapability object assembled from the current row of the data reader.</returns>
        public LocationCapability Construct(IDataReader reader)
        {
            var locationCapability = new LocationCapability();
            // GetOrdinal throws IndexOutOfRangeException for a name the result lacks. A column
            // renamed in the stored procedure therefore surfaces here, rather than as a silently
            // unset property.
            int ordLocationCapabilityID = reader.GetOrdinal("LocationCapabilityID");
            if (!(reader.IsDBNull(ordLocationCapabilityID)))
            {
                locationCapability.LocationCapabilityID = reader.GetInt32(ordLocationCapabilityID);
            }
            int ordDivisionID = reader.GetOrdinal("DivisionID");
            if (!(reader.IsDBNull(ordDivisionID)))
            {
                // GetInt16 requires DivisionID to come back as a 16-bit value; with SqlDataReader,
                // a wider int column raises InvalidCastException. Flags and the two IDs use
                // GetInt32 instead.
                locationCapability.DivisionID = reader.GetInt16(ordDivisionID);
            }
            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!(reader.IsDBNull(ordLocationID)))
            {
                locationCapability.LocationID = reader.GetInt32(ordLocationID);
            }
            int ordDigestCode = reader.GetOrdinal("DigestCode");
            if (!(reader.IsDBNull(ordDigestCode)))
            {
                locationCapability.DigestCode = reader.GetString(ordDigestCode);
            }
            int ordFlags = reader.GetOrdinal("Flags");
            if (!(reader.IsDBNull(ordFlags)))
            {
                locationCapability.Flags = reader.GetInt32(ordFlags);
            }
            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!(reader.IsDBNull(ordCreatedOn)))
            {
                locationCapability.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }
            int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!(reader.IsDBNull(ordCreatedBy)))
            {
                locationCapability.CreatedBy = reader.GetString(ordCreatedBy);
            }
            return locationCapability;
        }

        #endregion
    }
}
