/*
 * Creates a StandardCert from whatever row the data reader is positioned on. Each named column is
 * looked up, tested for NULL, and then read with a typed getter into the matching property. The
 * code matches the other StandardCert row factories column for column, so the query feeding this
 * factory must return all twenty columns under these exact names. Construct reads a single row and
 * leaves moving the reader to the caller.
 */
using System;
using System.Data.Common;
using System.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Creates instances of StandardCert entity out of data from IDataReader instances.
    /// </summary>
    sealed class GetStandardCertByStandardIDAndCertNoFactory : IDomainObjectFactory<StandardCert>
	{
    /// <summary>
    /// Constructs an instance of StandardCert entity using a data reader.
        /// </summary>
        /// <param name="reader">Contains data for an instance of StandardCert entity.</param>
        /// <returns>Instance of StandardCert entity.</returns>
        public StandardCert Construct(IDataReader reader)
        {
			 // The entity starts with its constructor defaults. Only the columns that are not NULL
			 // overwrite them.
			 StandardCert standardCert = new StandardCert();
			 int fieldIndex;

            // Looking each ordinal up by name makes the method independent of column order, but
            // GetOrdinal throws IndexOutOfRangeException for any name the result set does not
            // contain.
            fieldIndex = reader.GetOrdinal("StandardCertID");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.StandardCertID = reader.GetInt32(fieldIndex);
            fieldIndex = reader.GetOrdinal("StandardID");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.StandardID = reader.GetInt32(fieldIndex);
            fieldIndex = reader.GetOrdinal("StandardCertNo");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.StandardCertNo = reader.GetString(fieldIndex);
            fieldIndex = reader.GetOrdinal("StandardCertDesc");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.StandardCertDesc = reader.GetString(fieldIndex);
            // SequenceNo is the only column read with GetInt16. With SqlDataReader the column must
            // be a 16-bit integer, or the read throws InvalidCastException.
            fieldIndex = reader.GetOrdinal("SequenceNo");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.SequenceNo = reader.GetInt16(fieldIndex);
            fieldIndex = reader.GetOrdinal("ReceivedDate");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.ReceivedDate = reader.GetDateTime(fieldIndex);
            fieldIndex = reader.GetOrdinal("InServiceDate");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.InServiceDate = reader.GetDateTime(fieldIndex);
            // A NULL DisposalDate is skipped like every other NULL. The property keeps its default
            // rather than receiving a value.
            fieldIndex = reader.GetOrdinal("DisposalDate");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.DisposalDate = reader.GetDateTime(fieldIndex);
            fieldIndex = reader.GetOrdinal("LinkedStandardCertID");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.LinkedStandardCertID = reader.GetInt32(fieldIndex);
            fieldIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.Flags = reader.GetInt32(fieldIndex);
            fieldIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.CreatedBy = reader.GetString(fieldIndex);
            fieldIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.CreatedOn = reader.GetDateTime(fieldIndex);
            fieldIndex = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.LastUpdatedBy = reader.GetString(fieldIndex);
            fieldIndex = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.LastUpdatedOn = reader.GetDateTime(fieldIndex);
            fieldIndex = reader.GetOrdinal("StandardSupplier");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.StandardSupplier = reader.GetString(fieldIndex);
            fieldIndex = reader.GetOrdinal("PreparedBy");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.PreparedBy = reader.GetString(fieldIndex);
            fieldIndex = reader.GetOrdinal("StandardCount");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.StandardCount = reader.GetInt32(fieldIndex);
            // StandardCapacity is read as a string, while its unit comes from the separate integer
            // column StandardCapacityUnitID.
            fieldIndex = reader.GetOrdinal("StandardCapacity");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.StandardCapacity = reader.GetString(fieldIndex);
            fieldIndex = reader.GetOrdinal("StandardCapacityUnitID");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.StandardCapacityUnitID = reader.GetInt32(fieldIndex);
            fieldIndex = reader.GetOrdinal("OtherInfo");
            if (!reader.IsDBNull(fieldIndex))
                standardCert.OtherInfo = reader.GetString(fieldIndex);
			// A row whose columns are all NULL still yields a non-null entity holding only
			// defaults.
			return standardCert;        }
	}
}
