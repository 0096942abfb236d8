/*
 * Turns the current row of a data reader into a new JobVerifuelSeal for the by-job query. It reads
 * twelve columns: the same fields as the get-all row except JobVerifuelSealID, plus SealInfo and
 * CounterSealInfo. Each column is found by name and copied only when it is not DB null, so null
 * columns leave properties at their initial values. The reader has to be positioned on a row
 * before the call, and it is not advanced.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobVerifuelSealByJobIDFactory : IDomainObjectFactory<JobVerifuelSeal>
    {
        #region IDomainObjectFactory<JobVerifuelSeal> Members

        public JobVerifuelSeal Construct(IDataReader reader)
        {
            // JobVerifuelSealID is never read here, so objects built by this factory keep that
            // property at the value the type gives it on construction.
            JobVerifuelSeal _JobVerifuelSeal = new JobVerifuelSeal();

			int jobIDOrdinal = reader.GetOrdinal("JobID");

			if(!reader.IsDBNull(jobIDOrdinal)) 
			{
				_JobVerifuelSeal.JobID = reader.GetInt64(jobIDOrdinal);
            }
			
			int sealNumberOrdinal = reader.GetOrdinal("SealNumber");

			if(!reader.IsDBNull(sealNumberOrdinal)) 
			{
				_JobVerifuelSeal.SealNumber = reader.GetString(sealNumberOrdinal);
            }
			
			int counterSealNumberOrdinal = reader.GetOrdinal("CounterSealNumber");

			if(!reader.IsDBNull(counterSealNumberOrdinal)) 
			{
				_JobVerifuelSeal.CounterSealNumber = reader.GetString(counterSealNumberOrdinal);
            }
			
			int sampleDescriptionOrdinal = reader.GetOrdinal("SampleDescription");

			if(!reader.IsDBNull(sampleDescriptionOrdinal)) 
			{
				_JobVerifuelSeal.SampleDescription = reader.GetString(sampleDescriptionOrdinal);
            }
			
			int witnessedByOrdinal = reader.GetOrdinal("WitnessedBy");

			if(!reader.IsDBNull(witnessedByOrdinal)) 
			{
				_JobVerifuelSeal.WitnessedBy = reader.GetString(witnessedByOrdinal);
            }
			
			int flagsOrdinal = reader.GetOrdinal("Flags");

			if(!reader.IsDBNull(flagsOrdinal)) 
			{
				_JobVerifuelSeal.Flags = reader.GetInt32(flagsOrdinal);
            }
			
			int createdOnOrdinal = reader.GetOrdinal("CreatedOn");

			if(!reader.IsDBNull(createdOnOrdinal)) 
			{
				_JobVerifuelSeal.CreatedOn = reader.GetDateTime(createdOnOrdinal);
            }
			
			int createdByOrdinal = reader.GetOrdinal("CreatedBy");

			if(!reader.IsDBNull(createdByOrdinal)) 
			{
				_JobVerifuelSeal.CreatedBy = reader.GetString(createdByOrdinal);
            }
			
			int lastUpdatedOnOrdinal = reader.GetOrdinal("LastUpdatedOn");

			if(!reader.IsDBNull(lastUpdatedOnOrdinal)) 
			{
				_JobVerifuelSeal.LastUpdatedOn = reader.GetDateTime(lastUpdatedOnOrdinal);
            }
			
			int lastUpdatedByOrdinal = reader.GetOrdinal("LastUpdatedBy");

			if(!reader.IsDBNull(lastUpdatedByOrdinal)) 
			{
				_JobVerifuelSeal.LastUpdatedBy = reader.GetString(lastUpdatedByOrdinal);
            }
			
			// SealInfo and CounterSealInfo are read by this factory and not by the get-all one. If
			// the result set lacks either column, GetOrdinal throws for the whole row rather than
			// leaving the property empty.
			int sealInfoOrdinal = reader.GetOrdinal("SealInfo");

			if(!reader.IsDBNull(sealInfoOrdinal)) 
			{
				_JobVerifuelSeal.SealInfo = reader.GetString(sealInfoOrdinal);
            }
			
			int counterSealInfoOrdinal = reader.GetOrdinal("CounterSealInfo");

			if(!reader.IsDBNull(counterSealInfoOrdinal)) 
			{
				_JobVerifuelSeal.CounterSealInfo = reader.GetString(counterSealInfoOrdinal);
            }
			
			return _JobVerifuelSeal;
        }

        #endregion
    }
}
