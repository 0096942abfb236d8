/*
 * Maps one row of GetFunctionalitySearch into a Functionality for
 * FunctionalityRepository.GetFunctionalitySearch. It reads ten columns by name. Icon and
 * Description are never read, so entities built here always keep those at the value of a new
 * instance, unlike those from the other read factories.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
    #region

    using System;
    using System.Data;
    using BusinessEntities;

    #endregion

    internal class GetFunctionalitySearchFactory : IDomainObjectFactory<Functionality>
    {

        public Functionality Construct(IDataReader reader)
        {
            // As elsewhere, a DBNull column leaves its property untouched, and each of the ten
            // names must appear in the result, or GetOrdinal fails.
            var functionality = new Functionality();

            var indexActive = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(indexActive))
            {
                functionality.Active = reader.GetBoolean(indexActive);
            }

            var indexlocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(indexlocationID))
            {
                functionality.LocationID = reader.GetInt32(indexlocationID);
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

            var indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexLastUpdatedOn))
            {
                functionality.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }

            var indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexLastUpdatedBy))
            {
                functionality.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }

            var indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn))
            {
                functionality.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }

            var indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                functionality.CreatedBy = reader.GetString(indexCreatedBy);
            }

            var indexModuleID = reader.GetOrdinal("ModuleID");
            if (!reader.IsDBNull(indexModuleID))
            {
                functionality.ModuleID = reader.GetInt32(indexModuleID);
            }

            // Flags is read last and set only when the column holds a value.
            var indexFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(indexFlags))
            {
                functionality.Flags = reader.GetInt32(indexFlags);
            }
            return functionality;
        }
    }
}
