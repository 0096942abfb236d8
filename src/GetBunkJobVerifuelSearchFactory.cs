/*
 * Builds one JobVerifuel entity from the current row of a bunker job search result. Construct
 * looks up each column by name and tests it for database null. It copies non-null values with a
 * typed getter and leaves the property untouched for null ones. The caller must already have moved
 * the reader onto a row, and this method does not advance it. The column names and types it
 * expects must exist in the result set, or the lookup or the typed read fails.
 */
using System;
using System.Text;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Serves as the IDomainObjectFactory for JobVerifuel on bunker-search rows, a narrower column
    /// set than GetJobVerifuelSearchFactory reads.
    /// </summary>
    internal class GetBunkJobVerifuelSearchFactory : IDomainObjectFactory<JobVerifuel>
    {
        /// <summary>
        /// Reads only the current row; the caller keeps ownership of the reader, including opening,
        /// advancing and disposing it.
        /// </summary>
        public JobVerifuel Construct(IDataReader reader)
        {
            JobVerifuel businessEntity = new JobVerifuel();
            // The same ordinal variable is reused for every column. GetOrdinal throws if the named
            // column is absent, so every name below is required in the result set even when its
            // value may be null.
            System.Int32 rowSequence = reader.GetOrdinal("RCount");
            // A null test comes before each typed read because the typed getters do not accept
            // DBNull. A null column simply leaves the property at its initial value.
            if (!reader.IsDBNull(rowSequence))
                businessEntity.RCount = reader.GetInt32(rowSequence);

            // JobID is read as a 64-bit integer, while the other ID columns here use GetInt32. The
            // database column types must match these getters.
            rowSequence = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.JobID = reader.GetInt64(rowSequence);

            // Supplier, BunkerInstallation and Installation are separate text columns, each copied
            // as is.
            rowSequence = reader.GetOrdinal("Supplier");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.Supplier = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("BunkerInstallation");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.BunkerInstallation = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("Installation");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.Installation = reader.GetString(rowSequence);

            // CreatedOn and BunkerDate come back as DateTime values; no time zone conversion is
            // applied here.
            rowSequence = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.CreatedOn = reader.GetDateTime(rowSequence);

            rowSequence = reader.GetOrdinal("JobTemplate");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.JobTemplate = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("LockedBy");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.LockedBy = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("JobName");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.JobName = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("AssetID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.AssetID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("TerminalID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.TerminalID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("AssetNo");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.AssetNo = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("AssetName");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.AssetName = reader.GetString(rowSequence);

            rowSequence = reader.GetOrdinal("WorkTypeID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.WorkTypeID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.LocationID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.ClientID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("StatusID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.StatusID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("BunkerDate");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.BunkerDate = reader.GetDateTime(rowSequence);

            rowSequence = reader.GetOrdinal("GradeID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.GradeID = reader.GetInt32(rowSequence);

            rowSequence = reader.GetOrdinal("SampleStatusID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SampleStatusID = reader.GetInt32(rowSequence);

            // The column is named SealNumbers but fills the SealNumber property. Renaming either
            // side breaks the mapping.
            rowSequence = reader.GetOrdinal("SealNumbers");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.SealNumber = reader.GetString(rowSequence);

            // EarliestSampleReceivedDate is typically null for a job with no samples received, so
            // the property then keeps its initial value.
            rowSequence = reader.GetOrdinal("EarliestSampleReceivedDate");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.EarliestSampleReceivedDate = reader.GetDateTime(rowSequence);
            // ContractID and ContractName are read independently, so one can be set while the
            // other stays unset.
            rowSequence = reader.GetOrdinal("ContractID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.ContractID = reader.GetInt32(rowSequence);
            rowSequence = reader.GetOrdinal("ContractName");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.ContractName = reader.GetString(rowSequence);
            rowSequence = reader.GetOrdinal("PriorityStatusID");
            if (!reader.IsDBNull(rowSequence))
                businessEntity.PriorityStatusID = reader.GetInt32(rowSequence);
			// SampleStatusesName is read as a single string, and it is the last column this
			// factory expects.
			rowSequence = reader.GetOrdinal("SampleStatusesName");
			if (!reader.IsDBNull(rowSequence))
				businessEntity.SampleStatusesName = reader.GetString(rowSequence);

			// The entity is returned even when every column was null; in that case only its
			// initial values are present.
			return businessEntity;
        }


    }
}
