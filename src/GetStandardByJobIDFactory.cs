/*
 * Turns the current row of a data reader into a Standard for the by-job query. It reads fourteen
 * columns by name, copies only non-null values into the matching properties, and never advances
 * the reader, so the caller must position it on a row first.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetStandardByJobIDFactory : IDomainObjectFactory<Standard>
    {
        public Standard Construct(IDataReader reader)
        {
                var ret = new Standard();
                // f is reused as the ordinal of each column in turn; a column name missing from
                // the result set makes GetOrdinal fail for the whole row.
                int f;
                            f = reader.GetOrdinal("StandardID");
                // A null column is skipped and leaves the property as the new Standard set it.
                if (!reader.IsDBNull(f))
                {
                   ret.StandardID = reader.GetInt32(f);
                }
                f = reader.GetOrdinal("StandardTypeID");
                if (!reader.IsDBNull(f))
                {
                   ret.StandardTypeID = reader.GetInt32(f);
                }
                f = reader.GetOrdinal("Active");
                if (!reader.IsDBNull(f))
                {
                   ret.Active = reader.GetBoolean(f);
                }
                f = reader.GetOrdinal("LastUpdatedOn");
                if (!reader.IsDBNull(f))
                {
                   ret.LastUpdatedOn = reader.GetDateTime(f);
                }
                f = reader.GetOrdinal("LastUpdatedBy");
                if (!reader.IsDBNull(f))
                {
                   ret.LastUpdatedBy = reader.GetString(f);
                }
                f = reader.GetOrdinal("StandardName");
                if (!reader.IsDBNull(f))
                {
                   ret.StandardName = reader.GetString(f);
                }
                f = reader.GetOrdinal("LocationID");
                if (!reader.IsDBNull(f))
                {
                   ret.LocationID = reader.GetInt32(f);
                }
                f = reader.GetOrdinal("CreatedOn");
                if (!reader.IsDBNull(f))
                {
                   ret.CreatedOn = reader.GetDateTime(f);
                }
                f = reader.GetOrdinal("CreatedBy");
                if (!reader.IsDBNull(f))
                {
                   ret.CreatedBy = reader.GetString(f);
                }
                f = reader.GetOrdinal("StandardNumber");
                if (!reader.IsDBNull(f))
                {
                   // StandardNumber is read with GetInt32, so the column must be a 32-bit integer;
                   // the typed getters do no conversion.
                   ret.StandardNumber = reader.GetInt32(f);
                }
                f = reader.GetOrdinal("Flags");
                if (!reader.IsDBNull(f))
                {
                   ret.Flags = reader.GetInt32(f);
                }
                f = reader.GetOrdinal("ShortName");
                if (!reader.IsDBNull(f))
                {
                   ret.ShortName = reader.GetString(f);
                }
                f = reader.GetOrdinal("CertificateFilePath");
                if (!reader.IsDBNull(f))
                {
                   ret.CertificateFilePath = reader.GetString(f);
                }
                f = reader.GetOrdinal("MoistHoursLimit");
                if (!reader.IsDBNull(f))
                {
                   // MoistHoursLimit is the only column read with GetDecimal, so the procedure
                   // must return it as a decimal or numeric type; a float column would fail this
                   // typed read.
                   ret.MoistHoursLimit = reader.GetDecimal(f);
                }
                // Columns that were null leave their properties at their initial values in the
                // returned object.
                return ret;
        }
    }
}
