/*
 * Builds one JobDigestStatistic from the current row of a data reader, copying each named column
 * into the matching property. The caller must already have positioned the reader on a row;
 * Construct neither advances nor closes it, so it can be called once per row while a result set is
 * being read. Columns holding database NULL are skipped, leaving those properties as the new
 * entity was created.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetJobDigestStatisticFactory : IDomainObjectFactory<JobDigestStatistic>
    {
        /// <summary>
        /// Creates a new JobDigestStatistic with the data provided from the IDataReader.
        /// </summary>
        /// <param name="reader">The IDataReader containing the data.</param>
        /// <returns>
        /// The new JobDigestStatistic
        /// </returns>
        public JobDigestStatistic Construct(IDataReader reader)
        {
            JobDigestStatistic entity = new JobDigestStatistic();
            
		    // GetOrdinal looks each column up by name, so the result set must contain every column
		    // read here, in any order; a missing name makes GetOrdinal throw rather than skip the
		    // field.
		    int JobID_Index = reader.GetOrdinal("JobID");
		    if (!reader.IsDBNull(JobID_Index))
		    {
			    // JobID is read as a 64-bit integer, so the column must come back as a
			    // bigint-sized value; every other numeric column in this method is read with
			    // GetInt32.
			    entity.JobID = reader.GetInt64(JobID_Index);
		    }

		    int DigestCode_Index = reader.GetOrdinal("DigestCode");
		    if (!reader.IsDBNull(DigestCode_Index))
		    {
			    entity.DigestCode = reader.GetString(DigestCode_Index);
		    }

		    int AnalysisCode_Index = reader.GetOrdinal("AnalysisCode");
		    if (!reader.IsDBNull(AnalysisCode_Index))
		    {
			    entity.AnalysisCode = reader.GetString(AnalysisCode_Index);
		    }

		    int ResultsIN_Index = reader.GetOrdinal("ResultsIN");
		    if (!reader.IsDBNull(ResultsIN_Index))
		    {
			    entity.ResultsIN = reader.GetInt32(ResultsIN_Index);
		    }

		    int ResultsNOTIN_Index = reader.GetOrdinal("ResultsNOTIN");
		    if (!reader.IsDBNull(ResultsNOTIN_Index))
		    {
			    entity.ResultsNOTIN = reader.GetInt32(ResultsNOTIN_Index);
		    }

		    int WeightsIN_Index = reader.GetOrdinal("WeightsIN");
		    if (!reader.IsDBNull(WeightsIN_Index))
		    {
			    entity.WeightsIN = reader.GetInt32(WeightsIN_Index);
		    }

		    int WeightsNOTIN_Index = reader.GetOrdinal("WeightsNOTIN");
		    if (!reader.IsDBNull(WeightsNOTIN_Index))
		    {
			    entity.WeightsNOTIN = reader.GetInt32(WeightsNOTIN_Index);
		    }

		    int CheckResultsIN_Index = reader.GetOrdinal("CheckResultsIN");
		    if (!reader.IsDBNull(CheckResultsIN_Index))
		    {
			    entity.CheckResultsIN = reader.GetInt32(CheckResultsIN_Index);
		    }

		    int CheckResultsNOTIN_Index = reader.GetOrdinal("CheckResultsNOTIN");
		    if (!reader.IsDBNull(CheckResultsNOTIN_Index))
		    {
			    entity.CheckResultsNOTIN = reader.GetInt32(CheckResultsNOTIN_Index);
		    }

		    int CheckWeightsIN_Index = reader.GetOrdinal("CheckWeightsIN");
		    if (!reader.IsDBNull(CheckWeightsIN_Index))
		    {
			    entity.CheckWeightsIN = reader.GetInt32(CheckWeightsIN_Index);
		    }

		    int CheckWeightsNOTIN_Index = reader.GetOrdinal("CheckWeightsNOTIN");
		    if (!reader.IsDBNull(CheckWeightsNOTIN_Index))
		    {
			    entity.CheckWeightsNOTIN = reader.GetInt32(CheckWeightsNOTIN_Index);
		    }

		    int UpdatedOn_Index = reader.GetOrdinal("UpdatedOn");
		    if (!reader.IsDBNull(UpdatedOn_Index))
		    {
			    // UpdatedOn is the only column in this method read as a date.
			    entity.UpdatedOn = reader.GetDateTime(UpdatedOn_Index);
		    }

		    int Determin_Index = reader.GetOrdinal("Determin");
		    if (!reader.IsDBNull(Determin_Index))
		    {
			    entity.Determin = reader.GetInt32(Determin_Index);
		    }

		    int Stage_Index = reader.GetOrdinal("Stage");
		    if (!reader.IsDBNull(Stage_Index))
		    {
			    entity.Stage = reader.GetInt32(Stage_Index);
		    }


            // A property whose column was NULL still holds the value it had right after
            // construction, so a caller cannot tell a NULL column from that initial value.
            return entity;
        }
    }
}
