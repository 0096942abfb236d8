/*
 * Turns the current row of a data reader into a new SchemeToLocation by copying six columns by
 * name. GetOrdinal throws when a name is missing from the result set, so the query must return all
 * six columns even when their values are null. A null column is skipped, and that property keeps
 * the value it had when the object was created. The reader is not advanced here, so the caller
 * positions it on a row.
 */
using System.Data;
using Common = BraveNor.LIMS.DAL.BusinessEntities;
namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromSchemeToLocationFactory : IDomainObjectFactory<Common.SchemeToLocation>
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

            int createdOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOn))
                domainObject.CreatedOn = reader.GetDateTime(createdOn);

            return domainObject;
        }
    }
}
