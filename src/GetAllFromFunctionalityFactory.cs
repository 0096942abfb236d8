/*
 * Turns the current row of the GetAllFromFunctionality result into a Functionality, reading all
 * twelve columns by name. A column holding DBNull is skipped, so that property keeps the value a
 * new Functionality starts with. FunctionalityRepository.GetAllFromFunctionality hands this
 * factory to the base Find, and the factory never calls Read, so moving between rows is left to
 * its caller.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
    using BusinessEntities;
    #endregion

    internal class GetAllFromFunctionalityFactory : IDomainObjectFactory<Functionality>
    {
        #region Public Methods

        /// <summary>
        /// Constructs the functionality domain.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        public Functionality Construct(IDataReader reader)
        {
            var @functionality = new Functionality();

            // Columns are looked up by name, so their order in the procedure's result does not
            // matter. Every name read here must be present, though, because GetOrdinal fails on an
            // unknown column.
            var indexActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(indexActive))
            {
                functionality.Active = reader.GetBoolean(indexActive);
            }

            var indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                functionality.CreatedBy = reader.GetString(indexCreatedBy);
            }

            var indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn))
            {
                functionality.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }

            var indexDescription = reader.GetOrdinal("Description");
            if (!reader.IsDBNull(indexDescription))
            {
                functionality.Description = reader.GetString(indexDescription);
            }

            var indexFunctionalityID = reader.GetOrdinal("FunctionalityID");
            if (!reader.IsDBNull(indexFunctionalityID))
            {
                functionality.FunctionalityID = reader.GetInt32(indexFunctionalityID);
            }

            var indexFunctionalityName = reader.GetOrdinal("FunctionalityName");
            if (!reader.IsDBNull(indexFunctionalityName))
            {
                functionality.FunctionalityName = reader.GetString(indexFunctionalityName);
            }

            var indexIcon = reader.GetOrdinal("Icon");
            if (!reader.IsDBNull(indexIcon))
            {
                // Reading the icon takes two passes. Called with a null buffer, GetBytes returns
                // the field's total length, which sizes the array exactly; the next call then
                // copies the whole value in one read. For a 3000-byte icon, the first call returns
                // 3000 and the second fills all 3000 bytes from offset 0.
                functionality.Icon = new byte[reader.GetBytes(indexIcon, 0, null, 0, int.MaxValue)];
                reader.GetBytes(indexIcon, 0, functionality.Icon, 0, functionality.Icon.Length);
            }

            var indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexLastUpdatedBy))
            {
                functionality.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }

            var indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexLastUpdatedOn))
            {
                functionality.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }

            var indexLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(indexLocationID))
            {
                functionality.LocationID = reader.GetInt32(indexLocationID);
            }

            var indexModuleID = reader.GetOrdinal("ModuleID");
            if (!reader.IsDBNull(indexModuleID))
            {
                functionality.ModuleID = reader.GetInt32(indexModuleID);
            }
            var indexFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(indexFlags))
            {
                functionality.Flags = reader.GetInt32(indexFlags);
            }
            return functionality;
        }

        #endregion
    }
}
