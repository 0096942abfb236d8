/*
 * Maps a row from the GetDistributionListSearch procedure into a DistributionList for the
 * repository's GetDistributionListSearch. It first reads an RCount column and stores it on the
 * entity. It then reads the same ten entity columns as the other construction factories. Each
 * column is located by name, skipped when null, and read with a getter of its exact type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Xml.Serialization;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// This class used to Construct DistributionList information from raw data.
    /// </summary>
	/// <returns>List of object DistributionList</returns>
    internal class GetDistributionListSearchFactory : IDomainObjectFactory<DistributionList>
    {
        /// <summary>
        /// Constructs a domain object from a given <see cref="IDataReader" />.
        /// </summary>
        /// <param name="reader">Datareader that holds database rows for DistributionList.</param>
        /// <returns>
        /// The constructed domain object.
        /// </returns>
        public DistributionList Construct(IDataReader reader)
        {
        // One new entity is built per call, and the reader is not advanced here.
        DistributionList distributionList = new DistributionList();
			// RCount must be present in the result, because GetOrdinal throws if it is missing. A
			// result set without that column cannot be read by this factory.
			int ordRcount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordRcount))
            {
                // The value is copied onto each entity built, so every row of a search result
                // carries its own RCount.
                distributionList.RCount = reader.GetInt32(ordRcount);
            }

            // Ordinals are looked up by name on every call, so the order of columns in the result
            // does not matter.
            int ordDistributionListID = reader.GetOrdinal("DistributionListID");
            if (!reader.IsDBNull(ordDistributionListID))
            {
                distributionList.DistributionListID = reader.GetInt32(ordDistributionListID);
            }

                        int ordEmailDistributionGroupName = reader.GetOrdinal("EmailDistributionGroupName");
            if (!reader.IsDBNull(ordEmailDistributionGroupName))
            {
                distributionList.EmailDistributionGroupName = reader.GetString(ordEmailDistributionGroupName);
            }


            // GetInt16 needs a 16-bit DivisionID column, while the other integer columns here use
            // GetInt32.
            int ordDivisionID = reader.GetOrdinal("DivisionID");
            if (!reader.IsDBNull(ordDivisionID))
            {
                distributionList.DivisionID = reader.GetInt16(ordDivisionID);
            }

            int ordLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordLocationID))
            {
                distributionList.LocationID = reader.GetInt32(ordLocationID);
            }


            int ordActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordActive))
            {
                distributionList.Active = reader.GetBoolean(ordActive);
            }


            int ordFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordFlags))
            {
                distributionList.Flags = reader.GetInt32(ordFlags);
            }

                        int ordCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordCreatedBy))
            {
                distributionList.CreatedBy = reader.GetString(ordCreatedBy);
            }


            int ordCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordCreatedOn))
            {
                distributionList.CreatedOn = reader.GetDateTime(ordCreatedOn);
            }

            int ordLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordLastUpdatedBy))
            {
                distributionList.LastUpdatedBy = reader.GetString(ordLastUpdatedBy);
            }


            int ordLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordLastUpdatedOn))
            {
                distributionList.LastUpdatedOn = reader.GetDateTime(ordLastUpdatedOn);
            }

            // Properties whose columns were null are left as the new object holds them.
            return distributionList;
        }
    }
}
