/*
 * Builds one BusinessUnit from a row of the business-unit search result. The repository's
 * GetBusinessUnitSearch passes it to the inherited Find. Besides the business-unit columns, each
 * row must carry an RCount column, stored on RCount. Columns are matched by name, and GetOrdinal
 * throws if one is absent. SQL NULLs leave properties unset.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetBusinessUnitSearchFactory : IDomainObjectFactory <BusinessUnit>
    {
        /// <summary>
        /// The reader must already be on a row, and this method never moves it.
        /// </summary>
        public BusinessUnit Construct(IDataReader reader)
        {
			BusinessUnit businessUnit = new BusinessUnit();

		    // RCount is read as a 32-bit integer and only when the column is non-NULL.
		    int rcountOrdinal = reader.GetOrdinal("RCount");

		    if (!reader.IsDBNull(rcountOrdinal))
		    {
			    businessUnit.RCount = reader.GetInt32(rcountOrdinal);
		    }

			// A NULL Active column leaves Active unset rather than false.
			int activeOrdinal = reader.GetOrdinal("Active");

			if (!reader.IsDBNull(activeOrdinal))
			{
                businessUnit.Active = new Nullable<bool>(reader.GetBoolean(activeOrdinal));
			}

			int businessUnitDescriptionOrdinal = reader.GetOrdinal("BusinessUnitDescription");

			if (!reader.IsDBNull(businessUnitDescriptionOrdinal))
			{
				businessUnit.BusinessUnitDescription = reader.GetString(businessUnitDescriptionOrdinal);
			}

			int businessUnitNameOrdinal = reader.GetOrdinal("BusinessUnitName");

			if (!reader.IsDBNull(businessUnitNameOrdinal))
			{
				businessUnit.BusinessUnitName = reader.GetString(businessUnitNameOrdinal);
			}

			int createdByOrdinal = reader.GetOrdinal("CreatedBy");

			if (!reader.IsDBNull(createdByOrdinal))
			{
				businessUnit.CreatedBy = reader.GetString(createdByOrdinal);
			}

			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

			if (!reader.IsDBNull(createdOnOrdinal))
			{
               businessUnit.CreatedOn = new Nullable<DateTime>(reader.GetDateTime(createdOnOrdinal));
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				businessUnit.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
                businessUnit.LastUpdatedOn = new Nullable<DateTime>(reader.GetDateTime(lastUpdatedOnOrdinal));
			}

			// LocationID must be an int column, because it is read with GetInt32.
			int locationIDOrdinal = reader.GetOrdinal("LocationID");

			if (!reader.IsDBNull(locationIDOrdinal))
			{
				businessUnit.LocationID = reader.GetInt32(locationIDOrdinal);
			}

			return businessUnit;
		}
    }
}
