/*
 * Builds one SampleMill from the current reader row, reading seven columns by name. Each column is
 * skipped when NULL, so its property keeps its constructed value, and otherwise read with a
 * type-matched getter. The caller must have placed the reader on a row; Construct reads only that
 * row and does not close the reader.
 */
using System.Text;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetSampleMillByJobIDFactory

	internal class GetSampleMillByJobIDFactory : IDomainObjectFactory<SampleMill>
	{
		#region Methods

		#region IDomainObjectFactory<SampleMill> Members
        public SampleMill Construct(System.Data.IDataReader reader)
        {
            SampleMill sampleMill = new SampleMill();
            // Overwritten at the start of each column block before it is used.
            int ordinal;

            #region construct an object
            // A missing column name makes GetOrdinal throw, so every one of these seven columns
            // must appear in the procedure's result.
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                sampleMill.CreatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                sampleMill.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                sampleMill.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                sampleMill.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("MillID");
            if (!reader.IsDBNull(ordinal) && !reader.IsDBNull(ordinal))
            {
                sampleMill.MillID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
            {
                // SampleID is read as 64-bit while MillID and SampleMillID are 32-bit; each getter
                // must match that column's type.
                sampleMill.SampleID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("SampleMillID");
            if (!reader.IsDBNull(ordinal))
            {
                sampleMill.SampleMillID = reader.GetInt32(ordinal);
            }
            #endregion

            return sampleMill;
        }
		#endregion
		#endregion
	}

	#endregion // GetSampleMillByJobIDFactory
}
