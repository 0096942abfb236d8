/*
 * Maps each row returned by the XML batch procedure into a JobVerifuelSeal for
 * ProcessManyJobVerifuelSealXML in the repository. The repository pairs this factory with the XML
 * selection factory through Find. The row layout is the search layout without RCount, plus an
 * ActionRequired column. Each non-null column is copied into its property, and null ones are left
 * at the new entity's defaults.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class ProcessManyJobVerifuelSealXMLFactory : IDomainObjectFactory<JobVerifuelSeal>
    {
        #region IDomainObjectFactory<JobVerifuelSeal> Members

        /// <summary>
        /// Called once per result row. The reader is never advanced here, and the same column names
        /// are resolved again for each row.
        /// </summary>
        public JobVerifuelSeal Construct(IDataReader reader)
        {
            JobVerifuelSeal jobVerifuelSeal = new JobVerifuelSeal();

            // Every column named below must be present in the batch result. GetOrdinal throws
            // IndexOutOfRangeException for an unknown name even when the value would have been
            // null.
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

            // ActionRequired is read as a string. Of the row factories here, only this one sets
            // it, so entities from the by-ID or search lookups keep its default.
            int indexActionRequired = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(indexActionRequired))
            {
                jobVerifuelSeal.ActionRequired = reader.GetString(indexActionRequired);
            }

            // A row with every column null still yields a fresh entity rather than null, so a null
            // result cannot be used to detect an empty row.
            return jobVerifuelSeal;
        }

        #endregion
    }
}
