/*
 * Turns one row of the by-ID lookup result into a JobVerifuelSeal.
 * GetJobVerifuelSealByJobVerifuelSealID in the repository hands this factory to FindOne together
 * with the matching selection factory, which builds the command whose result is read here. Each of
 * the eleven columns is looked up by name and tested for database null. Only when a value is
 * present is it copied into the property of the same name.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Data;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobVerifuelSealByJobVerifuelSealIDFactory : IDomainObjectFactory<JobVerifuelSeal>
    {
        #region IDomainObjectFactory<JobVerifuelSeal> Members

        /// <summary>
        /// Never calls Read, so it works on whatever row the reader is already positioned on.
        /// </summary>
        public JobVerifuelSeal Construct(IDataReader reader)
        {
            JobVerifuelSeal jobVerifuelSeal = new JobVerifuelSeal();

            // GetOrdinal throws IndexOutOfRangeException when the named column is missing. The
            // result set must therefore contain every column read here, even one whose value is
            // null.
            int indexJobVerifuelSealID = reader.GetOrdinal("JobVerifuelSealID");
            // A null column is skipped rather than assigned, which leaves the property at the
            // value a new JobVerifuelSeal starts with. The typed getters would throw on a database
            // null instead.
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
                // Flags is read with GetInt32, so the column must hold a 32-bit int, matching the
                // DbType.Int32 that the insert and update factories send.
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

            return jobVerifuelSeal;
        }

        #endregion
    }
}
