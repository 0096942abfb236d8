/*
 * Fills a new ObjectXMLType from the current row of the lookup-by-ID result, reading six columns
 * by name and skipping DBNull ones. Construct does not move the reader, so the caller positions it
 * on a row first.
 */
using System.Data;
using System.Data.Common;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetObjectXMLTypeByObjectXMLTypeIDFactory : IDomainObjectFactory<ObjectXMLType>
    {
        public ObjectXMLType Construct(IDataReader reader)
        {
            ObjectXMLType objectXMLType = new ObjectXMLType();
            // ObjectXMLTypeName is not read here, unlike in GetAllFromObjectXMLTypeFactory, so
            // after this factory that property keeps the value the new instance starts with.
            int ObjectXMLTypeIDIndex = reader.GetOrdinal("ObjectXMLTypeID");
             if (!reader.IsDBNull(ObjectXMLTypeIDIndex))
               objectXMLType.ObjectXMLTypeID = reader.GetInt32(ObjectXMLTypeIDIndex);
            int CreatedByIndex = reader.GetOrdinal("CreatedBy");
             if (!reader.IsDBNull(CreatedByIndex))
               objectXMLType.CreatedBy = reader.GetString(CreatedByIndex);
            int CreatedOnIndex = reader.GetOrdinal("CreatedOn");
             if (!reader.IsDBNull(CreatedOnIndex))
               objectXMLType.CreatedOn = reader.GetDateTime(CreatedOnIndex);
            int LastUpdatedByIndex = reader.GetOrdinal("LastUpdatedBy");
             if (!reader.IsDBNull(LastUpdatedByIndex))
               objectXMLType.LastUpdatedBy = reader.GetString(LastUpdatedByIndex);
            int LastUpdatedOnIndex = reader.GetOrdinal("LastUpdatedOn");
             if (!reader.IsDBNull(LastUpdatedOnIndex))
               objectXMLType.LastUpdatedOn = reader.GetDateTime(LastUpdatedOnIndex);
            // LocationID uses GetInt32, so the column must be a 32-bit integer type.
            int LocationIDIndex = reader.GetOrdinal("LocationID");
             if (!reader.IsDBNull(LocationIDIndex))
               objectXMLType.LocationID = reader.GetInt32(LocationIDIndex);
            return objectXMLType;
        }
    }
}
