/*
 * Turns the current reader row into a Site for SiteRepository.GetAllFromSite, which pairs it with
 * the selection factory that runs the GetAllFromSite stored procedure. The reader must already be
 * positioned on a row. Each column is looked up by name, so column order in the result set does
 * not matter.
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
    class GetAllFromSiteFactory : IDomainObjectFactory<Site>
    {
        #region GetAllFromSite Factory Members

        /// <summary>
        /// Constructs a Site based off the current row of the passed in IDataReader
        /// </summary>
        /// <param name="reader">IDataReader to construct Site from</param>
        /// <returns>Site from the current row</returns>
        public Site Construct(IDataReader reader)
        {
            // Properties whose column is DBNull are never assigned, so they keep whatever value a
            // new Site starts with.
            Site obj = new Site();

            // GetOrdinal finds the column by name. If the result set lacks the column it throws
            // rather than skipping the property, so all ten named columns must be returned.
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
            // Flags is read as a 32-bit integer, so a column of another type makes GetInt32 throw
            // rather than convert.
            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
            {
                obj.Flags = reader.GetInt32(flagsIndex);
            }
            int parentIDIndex = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(parentIDIndex))
            {
                obj.ParentID = reader.GetInt32(parentIDIndex);
            }

            // A new Site is built for each call, so rows never share an instance.
            return obj;
        }

        #endregion

    }
}
