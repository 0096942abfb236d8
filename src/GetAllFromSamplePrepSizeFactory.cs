/*
 * Builds one SamplePrepSize from the row a data reader is currently on, copying each named column
 * into the property of the same name. Every column goes through the same steps: GetOrdinal finds
 * its position by name, IsDBNull skips it when the value is NULL, and otherwise a getter that
 * matches the stored type reads it. A skipped column leaves its property as the new object was
 * constructed. The caller must already have moved the reader onto a row, and Construct neither
 * advances nor closes it, so one call turns one row into one object.
 */
using System.Text;
using System.Diagnostics.CodeAnalysis;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	#region GetAllFromSamplePrepSizeFactory

	internal class GetAllFromSamplePrepSizeFactory : IDomainObjectFactory<SamplePrepSize>
	{
		#region Methods

		#region IDomainObjectFactory<SamplePrepSize> Members
        public SamplePrepSize Construct(System.Data.IDataReader reader)
        {
            SamplePrepSize samplePrepSize = new SamplePrepSize();
            // Holds the position of the column being read; each block overwrites it before using
            // it, so nothing carries over from one column to the next.
            int ordinal;

            #region construct an object
            // The lookup is by name, so the procedure may return these eleven columns in any
            // order. If any of them is missing, GetOrdinal throws and no object is returned.
            ordinal = reader.GetOrdinal("SamplePrepSizeID");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepSize.SamplePrepSizeID = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepSize.CreatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepSize.LastUpdatedBy = reader.GetString(ordinal);
            }

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepSize.LastUpdatedOn = reader.GetDateTime(ordinal);
            }

            ordinal = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(ordinal))
            {
                // SampleID, JobID and SamplePrepSizeSampleNo are read as 64-bit integers, while
                // SamplePrepSizeID and SamplePrepPcComplete are read as 32-bit; each getter must
                // agree with that column's type in the result set.
                samplePrepSize.SampleID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepSize.JobID = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("SamplePrepPcComplete");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepSize.SamplePrepPcComplete = reader.GetInt32(ordinal);
            }

            ordinal = reader.GetOrdinal("SamplePrepSizingComplete");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepSize.SamplePrepSizingComplete = reader.GetBoolean(ordinal);
            }

            ordinal = reader.GetOrdinal("SamplePrepSizingPcReport");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepSize.SamplePrepSizingPcReport = reader.GetDecimal(ordinal);
            }

            ordinal = reader.GetOrdinal("SamplePrepSizeSampleNo");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepSize.SamplePrepSizeSampleNo = reader.GetInt64(ordinal);
            }

            ordinal = reader.GetOrdinal("SamplePrepSizeDate");
            if (!reader.IsDBNull(ordinal))
            {
                samplePrepSize.SamplePrepSizeDate = reader.GetDateTime(ordinal);
            }
            #endregion

            return samplePrepSize;
        }
		#endregion
		#endregion
	}

	#endregion // GetAllFromSamplePrepSizeFactory
}
