/*
 * Builds one Mill from the current row of a reader, reading ten columns by name. Each column is
 * skipped when NULL, which leaves its property as constructed, and otherwise read with a getter
 * matching its type: GetBoolean for Active, GetDateTime for the two timestamps, GetString for the
 * user and name fields, and GetInt32 for the integer columns. The caller must have positioned the
 * reader on a row; Construct does not move or close it.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetMillByJobIDFactory

	internal class GetMillByJobIDFactory : IDomainObjectFactory<Mill>
	{
		#region Methods

		#region IDomainObjectFactory<Mill> Members
        public Mill Construct(System.Data.IDataReader reader)
        {
            Mill mill = new Mill();
            // Reassigned at the start of every column block, so no block depends on the position
            // found by an earlier one.
            int ordinal;

            #region construct an object

            // Lookup by name lets the result columns come in any order, but a missing name makes
            // GetOrdinal throw before an object is returned.
            ordinal = reader.GetOrdinal("Active");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                mill.Active = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                mill.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                mill.CreatedOn = reader.GetDateTime(ordinal);
            }

            // Flags is copied as a whole 32-bit integer; this method does not split or test
            // individual bits.
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                mill.Flags = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                mill.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                mill.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
            {
                mill.LocationID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("MillID");
            if (!reader.IsDBNull(ordinal))
            {
                mill.MillID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("MillName");
            if (!reader.IsDBNull(ordinal))
            {
                mill.MillName = reader.GetString(ordinal);
            }

            // MillsID and MillID are separate columns copied into separate properties; both are
            // 32-bit, and neither is derived from the other.
            ordinal = reader.GetOrdinal("MillsID");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                mill.MillsID = reader.GetInt32(ordinal);
            }
            #endregion

            return mill;
        }
		#endregion
		#endregion
	}

	#endregion // GetMillByJobIDFactory
}
