/*
 * Turns the current row of a data reader into a new JobVerifuelSeal, copying eleven columns, from
 * JobVerifuelSealID to LastUpdatedBy, into the properties of the same names. Each column is found
 * by name and copied only when it is not DB null, so a null column leaves that property at the
 * value the new object starts with. The reader must already sit on a row: Construct reads it but
 * never advances it, so a caller looping over a result set calls Read before each call.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal class GetAllFromJobVerifuelSealFactory : IDomainObjectFactory<JobVerifuelSeal>
    {
        #region IDomainObjectFactory<JobVerifuelSeal> Members

        public JobVerifuelSeal Construct(IDataReader reader)
        {
            JobVerifuelSeal _JobVerifuelSeal = new JobVerifuelSeal();

			// Looking the column up by name keeps the read independent of the column order the
			// procedure returns, and a result set without this column makes GetOrdinal throw.
			int jobVerifuelSealIDOrdinal = reader.GetOrdinal("JobVerifuelSealID");

			if(!reader.IsDBNull(jobVerifuelSealIDOrdinal)) 
			{
				_JobVerifuelSeal.JobVerifuelSealID = reader.GetInt64(jobVerifuelSealIDOrdinal);
            }
			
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
				// Flags is read as a 32-bit integer, unlike the two 64-bit ID columns above, and
				// the typed getters do not convert, so a column of another type throws.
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
			
			// A row whose columns are all null still yields an object, not null.
			return _JobVerifuelSeal;
        }

        #endregion
    }
}
