/*
 * Turns one row of a data reader into a JobElementFactors entity for the repository's lookup by
 * ID, where FindOne receives this factory alongside the selection factory that builds the
 * GetJobElementFactorsByJobElementFactorsID command. Construct never calls Read, so it works on
 * whatever row the reader is already positioned on; moving and closing the reader are left to the
 * caller. Each of the fifteen columns is found by name, checked for database null, and read with a
 * typed getter.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System.Data.Common;
using System.Text;

namespace BraveNor.LIMS.DAL.DataAccess {
    internal sealed class GetJobElementFactorsByJobElementFactorsIDFactory : IDomainObjectFactory<JobElementFactors> {

        public JobElementFactors Construct(IDataReader reader) {

            // Starts from a fresh entity, so a column that is null in the row leaves its property
            // at the value a new object starts with.
            JobElementFactors dalJobElementFactors = new JobElementFactors();

            // GetOrdinal resolves the column by name, so column order in the result set does not
            // matter, but each named column must be present or the lookup fails.
            int appliedFactorOrdinal = reader.GetOrdinal("AppliedFactor");
            if (!reader.IsDBNull(appliedFactorOrdinal)) {
                // The typed getters expect the column's stored type; this method converts nothing
                // itself, so a change of column type in the procedure means changing the getter
                // here.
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
                dalJobElementFactors.Flags = reader.GetInt32(flagsOrdinal);
            }
            int jobElementFactorsIDOrdinal = reader.GetOrdinal("JobElementFactorsID");
            if (!reader.IsDBNull(jobElementFactorsIDOrdinal)) {
                // The ID is read as a 32-bit integer while JobID below is read as a 64-bit one;
                // each getter's width follows its column.
                dalJobElementFactors.JobElementFactorsID = reader.GetInt32(jobElementFactorsIDOrdinal);
            }
            int jobIDOrdinal = reader.GetOrdinal("JobID");
            if (!reader.IsDBNull(jobIDOrdinal)) {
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
                // ApplyCorrection is read with GetBoolean, so the column is expected to hold a
                // boolean such as a bit.
                dalJobElementFactors.ApplyCorrection = reader.GetBoolean(applyCorrectionOrdinal);
            }

            int interElementSourceOrdinal = reader.GetOrdinal("InterElementSource");
            if (!reader.IsDBNull(interElementSourceOrdinal)) {
                dalJobElementFactors.InterElementSource = reader.GetString(interElementSourceOrdinal);
            }

            // The entity is returned even when every column was null, and in that case it matches
            // a newly constructed one.
            return dalJobElementFactors;
        }
    }
}
