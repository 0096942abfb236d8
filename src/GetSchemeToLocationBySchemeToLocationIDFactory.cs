/*
 * Builds a SchemeToLocation from the current row of the by-ID lookup. It reads the same six
 * columns in the same way as GetAllFromSchemeToLocationFactory: each is found by name, and a null
 * column leaves its property untouched. A missing column name makes GetOrdinal throw.
 */
using System.Data;
using Common = BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSchemeToLocationBySchemeToLocationIDFactory : IDomainObjectFactory<Common.SchemeToLocation>
    {
        public Common.SchemeToLocation Construct(IDataReader reader)
        {
            var domainObject = new Common.SchemeToLocation();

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

            // CreatedOn is read as a date-time, matching the DbType.DateTime that
            // SchemeToLocationInsertFactory uses when writing it.
            int createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn))
                domainObject.CreatedOn = reader.GetDateTime(createdOn);

            return domainObject;
        }
    }
}
