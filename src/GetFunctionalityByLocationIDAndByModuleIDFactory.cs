/*
 * Maps the row returned by GetFunctionalityByLocationIDAndByModuleID into one Functionality, which
 * FunctionalityRepository returns through FindOne. All twelve columns are read by name. A DBNull
 * column leaves its property as a new instance has it, and a missing column makes GetOrdinal fail.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
    using BusinessEntities;

    #endregion

    internal sealed class GetFunctionalityByLocationIDAndByModuleIDFactory : IDomainObjectFactory<Functionality>
    {

        /// <summary>
        /// Constructs the functionality domain.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        public Functionality Construct(IDataReader reader)
        {
            // The local is declared with the verbatim @ form but is referred to as Functionality
            // below; both names denote this one instance.
            var @Functionality = new BraveNor.LIMS.DAL.BusinessEntities.Functionality();

            var indexFunctionalityID = reader.GetOrdinal("FunctionalityID");
            if (!reader.IsDBNull(indexFunctionalityID))
            {
                Functionality.FunctionalityID = reader.GetInt32(indexFunctionalityID);
            }

            var indexModuleID = reader.GetOrdinal("ModuleID");
            if (!reader.IsDBNull(indexModuleID))
            {
                Functionality.ModuleID = reader.GetInt32(indexModuleID);
            }

            var indexFunctionalityName = reader.GetOrdinal("FunctionalityName");
            if (!reader.IsDBNull(indexFunctionalityName))
            {
                Functionality.FunctionalityName = reader.GetString(indexFunctionalityName);
            }

            var indexDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(indexDescription))
            {
                Functionality.Description = reader.GetString(indexDescription);
            }

            var indexIcon = reader.GetOrdinal("Icon");
            if (!reader.IsDBNull(indexIcon))
            {
                // The icon is gathered in chunks of at most 1024 bytes into an array sized from
                // the first GetBytes call, which, given a null buffer, returns the field's full
                // length.
                const int chunkSize = 1024;

                //Get the length of the BLOB to retrieve
                var FunctionalityIconSize = reader.GetBytes(indexIcon, 0, null, 0, 0);
                //Create the array that will hold the bytes
                var FunctionalityIcon = new byte[FunctionalityIconSize];

                long dataIndex = 0;

                while (dataIndex < FunctionalityIconSize)
                {
                    // Each pass requests the smaller of 1024 and the bytes still missing, then
                    // adds the count actually copied to dataIndex. For a 1500-byte icon, the first
                    // pass copies 1024 and the second copies 476, leaving dataIndex at 1500.
                    dataIndex += reader.GetBytes(indexIcon, dataIndex, FunctionalityIcon, (int)dataIndex, (int)Math.Min(chunkSize, FunctionalityIconSize - dataIndex));
                }

                Functionality.Icon = FunctionalityIcon;
            }

            // Columns after the icon are read by name, so their order here need not follow the
            // result set.
            var indexActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(indexActive))
            {
                Functionality.Active = reader.GetBoolean(indexActive);
            }

            var indexLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(indexLocationID))
            {
                Functionality.LocationID = reader.GetInt32(indexLocationID);
            }

            var indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn))
            {
                Functionality.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }

            var indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                Functionality.CreatedBy = reader.GetString(indexCreatedBy);
            }

            var indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexLastUpdatedOn))
            {
                Functionality.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }

            var indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexLastUpdatedBy))
            {
                Functionality.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }

            var indexFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(indexFlags))
            {
                // Flags is set only when the column holds a value.
                Functionality.Flags = reader.GetInt32(indexFlags);
            }
            return Functionality;
        }
    }
}
