/*
 * Maps the current row of a data reader to a new ObjectXML, reading ten columns by name into the
 * properties of the same names. The reader is never advanced here, so the caller must position it
 * on a row before each call and move it on afterwards.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Has no fields, so a single instance can be reused for every row.
    /// </summary>
    internal sealed class GetObjectXMLByLocationIDFactory : IDomainObjectFactory<ObjectXML>
    {
         /// <summary>
        /// Construct a domain object from the input data reader.
        /// </summary>
        /// <param name="reader">Holds the data representing a domain object.</param>
        public ObjectXML Construct(IDataReader reader)
        {
            // Columns that hold DBNull are skipped, so their properties keep the defaults set by
            // the ObjectXML constructor.
            ObjectXML objectXML = new ObjectXML();

            #region Retreive values from data reader

            // The column is located by name, so the procedure may return columns in any order, but
            // a renamed or missing column makes GetOrdinal throw.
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
                // The getter must match the stored type: Flags, LocationID and ObjectXMLTypeID are
                // read as Int32 and the two dates as DateTime, and a mismatch makes the read fail.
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
                // Only the key is read as Int64; if a column's type changes, the getter here must
                // change with it.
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

            // An object is returned even when every column was null; it then carries only default
            // values.
            return objectXML;
        }        
    }
}
