/*
 * Maps one row from the GetSiteByLocationID procedure to a Site.
 * SiteRepository.GetSiteByLocationID hands it to FindOne together with the matching selection
 * factory. It reads the same ten columns as the other Site row factories, each by name and each
 * guarded by a DBNull check, so a null column leaves its property untouched.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Site data factory
    /// </summary>
    internal sealed class GetSiteByLocationIDFactory : IDomainObjectFactory<Site>
    {
        #region GetSiteByLocationID Factory Members

        /// <summary>
        /// Constructs a Site based off the current row of the passed in IDataReader
        /// </summary>
        /// <param name="reader">IDataReader to construct Site from</param>
        /// <returns>Site from the current row</returns>
        public Site Construct(IDataReader reader)
        {
            // A fresh Site is created for each call. DBNull columns leave their properties at the
            // Site defaults.
            Site obj = new Site();

            // The lookup is by column name. A missing column throws from GetOrdinal, while a
            // column that is present but null is simply skipped.
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
            {
                obj.Active = reader.GetBoolean(activeIndex);
            }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                obj.CreatedBy = reader.GetString(createdByIndex);
            }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                obj.CreatedOn = reader.GetDateTime(createdOnIndex);
            }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                obj.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                obj.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            {
                // LocationID is taken from the row rather than from the locationID argument, so it
                // reflects what the stored procedure returned.
                obj.LocationID = reader.GetInt32(locationIDIndex);
            }
            int siteIDIndex = reader.GetOrdinal("SiteID");
            if (!reader.IsDBNull(siteIDIndex))
            {
                obj.SiteID = reader.GetInt32(siteIDIndex);
            }
            int siteNameIndex = reader.GetOrdinal("SiteName");
            if (!reader.IsDBNull(siteNameIndex))
            {
                obj.SiteName = reader.GetString(siteNameIndex);
            }
            int flagsIndex = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsIndex))
            {
                obj.Flags = reader.GetInt32(flagsIndex);
            }
            int parentIDIndex = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(parentIDIndex))
            {
                // ParentID is set only when the column is non-null. A row with a null ParentID
                // leaves the property at its default.
                obj.ParentID = reader.GetInt32(parentIDIndex);
            }
            return obj;
        }

        #endregion

    }
}
