/*
 * Turns the current row of an open IDataReader into a new InstrumentType, copying each of eight
 * columns into the matching property only when the column is not DBNull. It reads only the row the
 * reader is positioned on. Advancing the reader and deciding how many rows to read are left to the
 * caller that holds this IDomainObjectFactory.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Factory class used to build an InstrumentType from an IDataReader
    /// </summary>
    internal class GetAllFromInstrumentTypeFactory : IDomainObjectFactory<InstrumentType>
    {
        /// <summary>
        /// Construct a InstrumentType by passing in an IDataReader.
        /// </summary>
        /// <param name="reader">The DataBase reader used to build the object.</param>
        /// <returns>An InstrumentType object populated with the data passed in.</returns>
        public InstrumentType Construct(IDataReader reader)
        {
            // Properties whose column is DBNull are never assigned, so they keep whatever value
            // this new instance starts with.
            InstrumentType instrumentTypeInstance = new InstrumentType();

			// GetOrdinal looks the column up by name. A result set without a column of this name
			// makes it throw IndexOutOfRangeException rather than skipping the field.
			int createdByName = reader.GetOrdinal("CreatedBy");
			if (!reader.IsDBNull(createdByName))
			    instrumentTypeInstance.CreatedBy = reader.GetString( createdByName );

			int createdOnName = reader.GetOrdinal("CreatedOn");
			if (!reader.IsDBNull(createdOnName) && !reader.IsDBNull(createdOnName))
			    instrumentTypeInstance.CreatedOn = reader.GetDateTime( createdOnName );

			int flagsName = reader.GetOrdinal("Flags");
			if (!reader.IsDBNull(flagsName) && !reader.IsDBNull(flagsName))
			    instrumentTypeInstance.Flags = reader.GetInt32( flagsName );

			// The column named InstrumentType feeds the InstrumentTypeName property, not a
			// property of the same name.
			int instrumentTypeName = reader.GetOrdinal("InstrumentType");
			if (!reader.IsDBNull(instrumentTypeName))
			    instrumentTypeInstance.InstrumentTypeName = reader.GetString( instrumentTypeName );

			int instrumentTypeIDName = reader.GetOrdinal("InstrumentTypeID");
			if (!reader.IsDBNull(instrumentTypeIDName))
			    instrumentTypeInstance.InstrumentTypeID = reader.GetInt32( instrumentTypeIDName );

			int lastUpdatedByName = reader.GetOrdinal("LastUpdatedBy");
			if (!reader.IsDBNull(lastUpdatedByName))
			    instrumentTypeInstance.LastUpdatedBy = reader.GetString( lastUpdatedByName );

			int lastUpdatedOnName = reader.GetOrdinal("LastUpdatedOn");
			if (!reader.IsDBNull(lastUpdatedOnName) && !reader.IsDBNull(lastUpdatedOnName))
			    instrumentTypeInstance.LastUpdatedOn = reader.GetDateTime( lastUpdatedOnName );

			int locationIDName = reader.GetOrdinal("LocationID");
			if (!reader.IsDBNull(locationIDName))
			    instrumentTypeInstance.LocationID = reader.GetInt32( locationIDName );

            return instrumentTypeInstance;
        }
    }
}
