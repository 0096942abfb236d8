/*
 * Turns the current row of a data reader into a new ObjectXML by copying ten columns, each looked
 * up by name, into the matching properties. Construct never calls Read, so the caller must already
 * have moved the reader onto a row, and each call maps only that row.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess    
{
    /// <summary>
    /// Holds no state, so one instance can map every row of a result set.
    /// </summary>
    internal class GetAllFromObjectXMLFactory : IDomainObjectFactory<ObjectXML>
    {
        /// <summary>
        /// Construct a domain object from the input data reader.
        /// </summary>
        /// <param name="reader">Holds the data representing a domain object.</param>
        public ObjectXML Construct(IDataReader reader)
        {
            // A property whose column holds DBNull is never assigned and keeps the value the
            // ObjectXML constructor gave it.
            ObjectXML objectXML = new ObjectXML();

            #region Retreive values from data reader

            // GetOrdinal finds the column by name, so column order does not matter, but a column
            // missing from the result set makes the call throw.
            int ordinalBelongsTo = reader.GetOrdinal("BelongsTo");
            if (!reader.IsDBNull(ordinalBelongsTo))
            {
                objectXML.BelongsTo = reader.GetString(ordinalBelongsTo);
            }

            int ordinalCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinalCreatedBy))
            {
                objectXML.CreatedBy = reader.GetString(ordinalCreatedBy);
            }

            int ordinalCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinalCreatedOn))
            {
                objectXML.CreatedOn = reader.GetDateTime(ordinalCreatedOn);
            }

            int ordinalFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinalFlags))
            {
                // Typed getters do not convert: Flags, LocationID and ObjectXMLTypeID must come
                // back as 32-bit integers and the dates as date-times, or the read fails.
                objectXML.Flags = reader.GetInt32(ordinalFlags);
            }

            int ordinalLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinalLastUpdatedBy))
            {
                objectXML.LastUpdatedBy = reader.GetString(ordinalLastUpdatedBy);
            }

            int ordinalLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinalLastUpdatedOn))
            {
                objectXML.LastUpdatedOn = reader.GetDateTime(ordinalLastUpdatedOn);
            }

            int ordinalLocationID = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinalLocationID))
            {
                objectXML.LocationID = reader.GetInt32(ordinalLocationID);
            }

            int ordinalObjectXMLID = reader.GetOrdinal("ObjectXMLID");
            if (!reader.IsDBNull(ordinalObjectXMLID))
            {
                // ObjectXMLID is the one 64-bit column and is read with GetInt64; a change to any
                // column's type has to be matched by the getter used here.
                objectXML.ObjectXMLID = reader.GetInt64(ordinalObjectXMLID);
            }

            int ordinalObjectXMLData = reader.GetOrdinal("ObjectXMLData");
            if (!reader.IsDBNull(ordinalObjectXMLData))
            {
                objectXML.ObjectXMLData = reader.GetString(ordinalObjectXMLData);
            }

            int ordinalObjectXMLTypeID = reader.GetOrdinal("ObjectXMLTypeID");
            if (!reader.IsDBNull(ordinalObjectXMLTypeID))
            {
                objectXML.ObjectXMLTypeID = reader.GetInt32(ordinalObjectXMLTypeID);
            }

            #endregion       

            // A row whose columns are all null still yields a non-null object that holds only
            // default values.
            return objectXML;
        }
    }
}
