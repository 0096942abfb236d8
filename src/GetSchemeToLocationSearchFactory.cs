/*
 * Builds a SchemeToLocation from one row of the paged search result. It reads RCount in addition
 * to the six entity columns that the other SchemeToLocation factories read. Columns are found by
 * name, so GetOrdinal throws if RCount or any other column is absent, and a null column leaves its
 * property untouched.
 */
using System.Data;
using Common = BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetSchemeToLocationSearchFactory : IDomainObjectFactory<Common.SchemeToLocation>
    {
        public Common.SchemeToLocation Construct(IDataReader reader)
        {
            var domainObject = new Common.SchemeToLocation();

            // RCount arrives on each row of the result and is copied onto every object built. Its
            // value is whatever the search procedure returns, and nothing here totals or checks
            // it.
            int rCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCount))
                domainObject.RCount = reader.GetInt32(rCount);

            int schemeToLocationId = reader.GetOrdinal("SchemeToLocationID");
            if (!reader.IsDBNull(schemeToLocationId))
                domainObject.SchemeToLocationID = reader.GetInt32(schemeToLocationId);

            int schemeId = reader.GetOrdinal("SchemeID");
            if (!reader.IsDBNull(schemeId))
                domainObject.SchemeID = reader.GetInt32(schemeId);

            int locationId = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(locationId))
                domainObject.LocationID = reader.GetInt32(locationId);

            int flag = reader.GetOrdinal("Flag");
            if (!reader.IsDBNull(flag))
                domainObject.Flag = reader.GetInt32(flag);

            int createdBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdBy))
                domainObject.CreatedBy = reader.GetString(createdBy);

            int createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn))
                domainObject.CreatedOn = reader.GetDateTime(createdOn);

            return domainObject;
        }
    }
}
