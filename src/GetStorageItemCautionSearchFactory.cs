using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    //
    // Summary:
    //		A factory for constructing StorageItemCaution business entities in LIMS...
    //
    //      Maps the results of a StorageItemCaution stored procedure 
    //      to the parameters of the StorageItemCaution business entity in LIMS...  The results of
    //      each StorageItemCaution stored procedure are used to populate a  StorageItemCaution and return
    //      it to the StorageItemCaution class when it calls a Get stored procedure.
    //
    //
    internal class GetStorageItemCautionSearchFactory : IDomainObjectFactory<StorageItemCaution>
    {
        //
        // Summary
        //      Constructor for the factory, doesn't take any parameters.	
        //
        public GetStorageItemCautionSearchFactory() { }


        //
        // Summary
        //      Populates a new StorageItemCautionSearch instance from a single record of data from the database.
        //
        // Parameters
        //      reader - the reader used to access data tier (database) information.
        //
        // Returns
        //      A populated StorageItemCautionSearch business object.
        //
        public StorageItemCaution Construct(IDataReader reader)
        {
            // RCount is set on every entity of the page from its own row, so the total appears on
            // each item, not once per result.
            StorageItemCaution domainObject = new StorageItemCaution();

            // Look up the values returned by their ordinal, as opposed to their name, and use the strong typed
            // mechanisms of the IDataReader interface.  This has the benefit of performance over repeated name 
            // lookups for each column.
            int RCountIndex = reader.GetOrdinal("RCount");
            // DBNull leaves RCount at the default of a new StorageItemCaution.
            if (!reader.IsDBNull(RCountIndex))
            {
                domainObject.RCount = reader.GetInt32(RCountIndex);
            }

            // GetOrdinal throws if the search procedure's result set lacks any column read here.
            int StorageItemCautionIDIndex = reader.GetOrdinal("StorageItemCautionID");
            if (!reader.IsDBNull(StorageItemCautionIDIndex))
            {
                domainObject.StorageItemCautionID = reader.GetInt32(StorageItemCautionIDIndex);
            }

            int StorageItemIDIndex = reader.GetOrdinal("StorageItemID");
            if (!reader.IsDBNull(StorageItemIDIndex))
            {
                domainObject.StorageItemID = reader.GetInt32(StorageItemIDIndex);
            }

            int CautionIndex = reader.GetOrdinal("Caution");
            if (!reader.IsDBNull(CautionIndex))
            {
                domainObject.Caution = reader.GetString(CautionIndex);
            }

            // Flags must be a 32-bit integer column.
            int FlagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(FlagsIndex))
            {
                domainObject.Flags = reader.GetInt32(FlagsIndex);
            }

            // Date columns are read with GetDateTime and must be date-time values.
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(CreatedOnIndex))
            {
                domainObject.CreatedOn = reader.GetDateTime(CreatedOnIndex);
            }

            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(CreatedByIndex))
            {
                domainObject.CreatedBy = reader.GetString(CreatedByIndex);
            }

            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(LastUpdatedOnIndex))
            {
                domainObject.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
            }

            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(LastUpdatedByIndex))
            {
                domainObject.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
            }

            // Returns one entity for the current row only.
            return domainObject;
        }
    }
}
