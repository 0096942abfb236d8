/*
 * Turns each row of the GetJobElementFactorsSearch result into a JobElementFactors entity; the
 * repository's search passes it to Find together with GetJobElementFactorsSearchSelectionFactory.
 * Construct handles the single row the reader is on and never calls Read, so advancing through the
 * rows is the caller's job. It reads the same fifteen columns with the same getters as
 * GetJobElementFactorsByJobElementFactorsIDFactory, so both factories expect the same column names
 * and types in their results.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess {
    /// <summary>
    /// Constructs GetJobElementFactorsSearch business entity
    /// </summary>
    internal class GetJobElementFactorsSearchFactory :
        IDomainObjectFactory<JobElementFactors> {

        /// <summary>
        /// Constructs GetJobElementFactorsSearch business entity
        /// </summary>
        /// <param name="reader">reader to be used to retrieve the results</param>
        /// <returns>Get Job Element Factors Search business entity</returns>
        public JobElementFactors Construct(IDataReader reader) {

            // A fresh entity per row means a null column leaves its property at the new object's
            // starting value rather than anything set earlier.
            JobElementFactors dalJobElementFactors = new JobElementFactors();

            // Columns are found by name with GetOrdinal, so their order in the result set is free,
            // but every named column must be in the search result or the lookup fails.
            int appliedFactorOrdinal = reader.GetOrdinal("AppliedFactor");
            if (!reader.IsDBNull(appliedFactorOrdinal)) {
                dalJobElementFactors.AppliedFactor = reader.GetDecimal(appliedFactorOrdinal);
            }
            int factorAOrdinal = reader.GetOrdinal("FactorA");
            if (!reader.IsDBNull(factorAOrdinal)) {
                dalJobElementFactors.FactorA = reader.GetDecimal(factorAOrdinal);
            }
            int factorBOrdinal = reader.GetOrdinal("FactorB");
            if (!reader.IsDBNull(factorBOrdinal)) {
                dalJobElementFactors.FactorB = reader.GetDecimal(factorBOrdinal);
            }
            int factorCOrdinal = reader.GetOrdinal("FactorC");
            if (!reader.IsDBNull(factorCOrdinal)) {
                dalJobElementFactors.FactorC = reader.GetDecimal(factorCOrdinal);
            }
            int createdByOrdinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByOrdinal)) {
                dalJobElementFactors.CreatedBy = reader.GetString(createdByOrdinal);
            }
            int createdOnOrdinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnOrdinal)) {
                dalJobElementFactors.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
            int elementSymbolOrdinal = reader.GetOrdinal("ElementSymbol");
            if (!reader.IsDBNull(elementSymbolOrdinal)) {
                dalJobElementFactors.ElementSymbol = reader.GetString(elementSymbolOrdinal);
            }
            int flagsOrdinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsOrdinal)) {
                // Flags is read as a 32-bit integer; the typed getters do no conversion here, so
                // the column types must match them.
                dalJobElementFactors.Flags = reader.GetInt32(flagsOrdinal);
            }
            int jobElementFactorsIDOrdinal = reader.GetOrdinal("JobElementFactorsID");
            if (!reader.IsDBNull(jobElementFactorsIDOrdinal)) {
                dalJobElementFactors.JobElementFactorsID = reader.GetInt32(jobElementFactorsIDOrdinal);
            }
            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrdinal)) {
                // JobID needs a 64-bit read, unlike the 32-bit JobElementFactorsID above.
                dalJobElementFactors.JobID = reader.GetInt64(jobIDOrdinal);
            }
            int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedByOrdinal)) {
                dalJobElementFactors.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
            int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOnOrdinal)) {
                dalJobElementFactors.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
            int typeOrdinal = reader.GetOrdinal("Type");
            if (!reader.IsDBNull(typeOrdinal)) {
                dalJobElementFactors.Type = reader.GetString(typeOrdinal);
            }
            int applyCorrectionOrdinal = reader.GetOrdinal("ApplyCorrection");
            if (!reader.IsDBNull(applyCorrectionOrdinal)) {
                // ApplyCorrection is read as a boolean, so the column is expected to hold one,
                // such as a bit.
                dalJobElementFactors.ApplyCorrection = reader.GetBoolean(applyCorrectionOrdinal);
            }
            int interElementSourceOrdinal = reader.GetOrdinal("InterElementSource");
            // InterElementSource, like each column, is skipped when null, leaving the property at
            // its starting value.
            if(!reader.IsDBNull(interElementSourceOrdinal))
            {
                dalJobElementFactors.InterElementSource = reader.GetString(interElementSourceOrdinal);
            }

            // A row whose columns are all null still yields an entity, equal to a newly
            // constructed one.
            return dalJobElementFactors;
        }
    }
}
