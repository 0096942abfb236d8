/*
 * Turns the reader's current row into a DistributionList for the repository's
 * GetAllFromDistributionList, which uses it through Find with the GetAllFromDistributionList
 * procedure. Each column is looked up by name, checked for database null and copied with a typed
 * getter. A null column leaves its property as the new object holds it.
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
	internal class GetAllFromDistributionListFactory : IDomainObjectFactory<DistributionList>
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
        // Construct never calls Read, so it only sees the row the caller has positioned the reader
        // on.
        DistributionList distributionList = new DistributionList();
            // GetOrdinal fails on an absent column, so the procedure's result must include all ten
            // columns named here.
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


            // GetInt16 does not convert, so DivisionID must come back as a 16-bit column; a 32-bit
            // column would throw here.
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


            // A null Active column is not turned into false; Active keeps whatever the new object
            // holds.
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

            // The entity is returned even when every column was null.
            return distributionList;
        }
	}
}
