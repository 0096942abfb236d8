/*
 * Builds one BusinessUnit from the row a data reader is currently on. The repository's
 * GetAllFromBusinessUnit passes it to the inherited Find. Each column is looked up by name with
 * GetOrdinal, which throws if the result set lacks that column. A SQL NULL column is skipped, so
 * the matching property keeps whatever a new BusinessUnit starts with.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromBusinessUnitFactory : IDomainObjectFactory <BusinessUnit>
    {
		/// <summary>
		/// The reader must already be positioned on a row. This method reads columns only and never
		/// advances the reader.
		/// </summary>
		public BusinessUnit Construct(IDataReader reader)
		{
			BusinessUnit businessUnit = new BusinessUnit();

			int activeOrdinal = reader.GetOrdinal("Active");

			// When the column is NULL, Active is left unset rather than set to false. GetBoolean
			// expects a bit-typed column.
			if (!reader.IsDBNull(activeOrdinal))
			{
				if (!reader.IsDBNull(activeOrdinal))
				{
					businessUnit.Active = new Nullable<bool>(reader.GetBoolean(activeOrdinal));
				}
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

			// The two date columns are read with GetDateTime and wrapped in nullable DateTime.
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

			if (!reader.IsDBNull(createdOnOrdinal))
			{
				if (!reader.IsDBNull(createdOnOrdinal))
				{
					businessUnit.CreatedOn = new Nullable<DateTime>(reader.GetDateTime(createdOnOrdinal));
				}
			}

			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

			if (!reader.IsDBNull(lastUpdatedByOrdinal))
			{
				businessUnit.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
			}

			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

			if (!reader.IsDBNull(lastUpdatedOnOrdinal))
			{
				if (!reader.IsDBNull(lastUpdatedOnOrdinal))
				{
					businessUnit.LastUpdatedOn = new Nullable<DateTime>(reader.GetDateTime(lastUpdatedOnOrdinal));
				}
			}

			// LocationID is read with GetInt32, so the column must be a 32-bit integer.
			int locationIDOrdinal = reader.GetOrdinal("LocationID");

			if (!reader.IsDBNull(locationIDOrdinal))
			{
				businessUnit.LocationID = reader.GetInt32(locationIDOrdinal);
			}

            return businessUnit;
	    }
    }
}
