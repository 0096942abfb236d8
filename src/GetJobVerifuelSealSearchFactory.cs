/*
 * Maps each row of the search result into a JobVerifuelSeal for GetJobVerifuelSealSearch in the
 * repository. The repository pairs this factory with the search selection factory and the identity
 * that holds the filters. It reads the same columns as the by-ID factory plus RCount, SealInfo and
 * CounterSealInfo. Each non-null column is copied into its property and null ones are left
 * untouched.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetJobVerifuelSealSearchFactory : IDomainObjectFactory<JobVerifuelSeal>
    {
        #region IDomainObjectFactory<JobVerifuelSeal> Members

        /// <summary>
        /// Columns are found by name rather than position, so the procedure may return them in any
        /// order, but each name must exist. The ordinals are resolved again for every row.
        /// </summary>
        public JobVerifuelSeal Construct(IDataReader reader)
        {
            JobVerifuelSeal jobVerifuelSeal = new JobVerifuelSeal();

            // Every row of the search result must carry an RCount column. GetOrdinal throws
            // IndexOutOfRangeException if it is absent, before any seal column is read.
            int indexRCount = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(indexRCount))
            {
                jobVerifuelSeal.RCount = reader.GetInt32(indexRCount);
            }

            int indexJobVerifuelSealID = reader.GetOrdinal("JobVerifuelSealID");
            if (!reader.IsDBNull(indexJobVerifuelSealID))
            {
                jobVerifuelSeal.JobVerifuelSealID = reader.GetInt64(indexJobVerifuelSealID);
            }

            int indexJobID = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(indexJobID))
            {
                jobVerifuelSeal.JobID = reader.GetInt64(indexJobID);
            }

            int indexSealNumber = reader.GetOrdinal("SealNumber");
            if (!reader.IsDBNull(indexSealNumber))
            {
                jobVerifuelSeal.SealNumber = reader.GetString(indexSealNumber);
            }

            int indexCounterSealNumber = reader.GetOrdinal("CounterSealNumber");
            if (!reader.IsDBNull(indexCounterSealNumber))
            {
                jobVerifuelSeal.CounterSealNumber = reader.GetString(indexCounterSealNumber);
            }

            int indexSampleDescription = reader.GetOrdinal("SampleDescription");
            if (!reader.IsDBNull(indexSampleDescription))
            {
                jobVerifuelSeal.SampleDescription = reader.GetString(indexSampleDescription);
            }

            int indexWitnessedBy = reader.GetOrdinal("WitnessedBy");
            if (!reader.IsDBNull(indexWitnessedBy))
            {
                jobVerifuelSeal.WitnessedBy = reader.GetString(indexWitnessedBy);
            }

            int indexFlags = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(indexFlags))
            {
                jobVerifuelSeal.Flags = reader.GetInt32(indexFlags);
            }

            int indexCreatedOn = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(indexCreatedOn))
            {
                jobVerifuelSeal.CreatedOn = reader.GetDateTime(indexCreatedOn);
            }

            int indexCreatedBy = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(indexCreatedBy))
            {
                jobVerifuelSeal.CreatedBy = reader.GetString(indexCreatedBy);
            }

            int indexLastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(indexLastUpdatedOn))
            {
                jobVerifuelSeal.LastUpdatedOn = reader.GetDateTime(indexLastUpdatedOn);
            }

            int indexLastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(indexLastUpdatedBy))
            {
                jobVerifuelSeal.LastUpdatedBy = reader.GetString(indexLastUpdatedBy);
            }

            // Of the row factories here, only this one and the XML batch factory read SealInfo and
            // CounterSealInfo. An entity fetched by ID therefore leaves both at their defaults.
            int indexSealInfo = reader.GetOrdinal("SealInfo");
            if (!reader.IsDBNull(indexSealInfo))
            {
                jobVerifuelSeal.SealInfo = reader.GetString(indexSealInfo);
            }

            int indexCounterSealInfo = reader.GetOrdinal("CounterSealInfo");
            if (!reader.IsDBNull(indexCounterSealInfo))
            {
                jobVerifuelSeal.CounterSealInfo = reader.GetString(indexCounterSealInfo);
            }

            return jobVerifuelSeal;
        }

        #endregion
    }
}
