/*
 * Turns the current row of an IDataReader into a new ObjectXMLType, reading the audit columns,
 * LocationID, ObjectXMLTypeID and ObjectXMLTypeName. Construct never advances the reader, so the
 * caller must position it on a row first. Each column is found by name, so column order in the
 * result set does not matter, but a missing column fails at GetOrdinal.
 */
using System.Data;
using System.Data.Common;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromObjectXMLTypeFactory : IDomainObjectFactory<ObjectXMLType>
    {
        public ObjectXMLType Construct(IDataReader reader)
        {
            // Properties whose column holds DBNull are skipped below and keep whatever value this
            // new instance starts with.
            ObjectXMLType objectXMLType = new ObjectXMLType();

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
            int LocationIDIndex = reader.GetOrdinal("LocationID");
             if (!reader.IsDBNull(LocationIDIndex))
               objectXMLType.LocationID = reader.GetInt32(LocationIDIndex);
            int ObjectXMLTypeIDIndex = reader.GetOrdinal("ObjectXMLTypeID");
             if (!reader.IsDBNull(ObjectXMLTypeIDIndex))
               objectXMLType.ObjectXMLTypeID = reader.GetInt32(ObjectXMLTypeIDIndex);
            // ObjectXMLTypeName is read here, unlike in GetObjectXMLTypeByObjectXMLTypeIDFactory,
            // which fills only the other six fields.
            int ObjectXMLTypeNameIndex = reader.GetOrdinal("ObjectXMLTypeName");
             if (!reader.IsDBNull(ObjectXMLTypeNameIndex))
               objectXMLType.ObjectXMLTypeName = reader.GetString(ObjectXMLTypeNameIndex);
            return objectXMLType;
        }
    }
}
