/*
 * Builds a Site from the current reader row. It reads the same ten columns as the other Site row
 * factories, but in a different order. The order has no effect because each value is located with
 * GetOrdinal by name. Columns that are DBNull leave their properties unset.
 */
using System;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Site data factory
    /// </summary>
    class GetSiteSearchFactory : IDomainObjectFactory<Site>
    {
        #region GetSiteSearch Factory Members

        /// <summary>
        /// Constructs a Site based off the current row of the passed in IDataReader
        /// </summary>
        /// <param name="reader">IDataReader to construct Site from</param>
        /// <returns>Site from the current row</returns>
        public Site Construct(IDataReader reader)
        {
            // A new Site is created per call, so nothing is shared between rows. The reader must
            // be positioned on a row before this is called.
            Site obj = new Site();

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
            // Active is read with GetBoolean, so the column must hold a boolean type. A null
            // leaves Active unassigned.
            int activeIndex = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(activeIndex))
            {
                obj.Active = reader.GetBoolean(activeIndex);
            }
            int lastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnIndex))
            {
                obj.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnIndex);
            }
            int lastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByIndex))
            {
                obj.LastUpdatedBy = reader.GetString(lastUpdatedByIndex);
            }
            // LocationID is read as Int32, like SiteID, Flags and ParentID.
            int locationIDIndex = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationIDIndex))
            {
                obj.LocationID = reader.GetInt32(locationIDIndex);
            }
            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
            {
                obj.CreatedOn = reader.GetDateTime(createdOnIndex);
            }
            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
            {
                obj.CreatedBy = reader.GetString(createdByIndex);
            }
            int flagsIndex = reader.GetOrdinal("Flags");
            if(!reader.IsDBNull(flagsIndex))
            {
                obj.Flags = reader.GetInt32(flagsIndex);
            }
            int parentIDIndex = reader.GetOrdinal("ParentID");
            if (!reader.IsDBNull(parentIDIndex))
            {
                obj.ParentID = reader.GetInt32(parentIDIndex);
            }
            // Returns the populated Site. Only non-null columns have been copied into it.
            return obj;
        }

        #endregion

    }
}
