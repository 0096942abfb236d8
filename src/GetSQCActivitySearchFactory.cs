using BraveNor.LIMS.DAL.BusinessEntities;

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Implements the factory that constructs instances of the SQCActivity type from a data source.
    /// </summary>
    /// <remarks>Although the type of the <paramref name="reader"/> parameter to the <see cref="Construct"/> method is <see cref="IDataReader"/> rather than <see cref="SqlDataReader"/>, the user is advised to cast the provided instance of type <see cref="IDataReader"/> into an instance of type <see cref="SqlDataReader"/> in order to avoid additional overhead.</remarks>
    internal class GetSQCActivitySearchFactory : IDomainObjectFactory<SQCActivity>
    {
        /// <summary>
        /// Search rows carry RCount first; it is copied onto every instance rather than returned
        /// separately, so callers read the total row count for paging from any element of the list.
        /// </summary>
        public SQCActivity Construct(IDataReader reader)
        {
            SQCActivity sQCActivity = new SQCActivity();

            // A missing RCount column raises IndexOutOfRangeException, so the search procedure
            // must always return it even on an empty page.
            int rCountIndex = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(rCountIndex))
                sQCActivity.RCount = reader.GetInt32(rCountIndex);

            int sQCActivityIDIndex = reader.GetOrdinal("SQCActivityID");
            if (!reader.IsDBNull(sQCActivityIDIndex))
                sQCActivity.SQCActivityID = reader.GetInt64(sQCActivityIDIndex);

            int chartSetIDIndex = reader.GetOrdinal("ChartSetID");
            if (!reader.IsDBNull(chartSetIDIndex))
                sQCActivity.ChartSetID = reader.GetInt64(chartSetIDIndex);

            int sampleIDIndex = reader.GetOrdinal("SampleID");
            if (!reader.IsDBNull(sampleIDIndex))
                sQCActivity.SampleID = reader.GetInt64(sampleIDIndex);

            int activityTypeIndex = reader.GetOrdinal("ActivityType");
            if (!reader.IsDBNull(activityTypeIndex))
                sQCActivity.ActivityType = reader.GetString(activityTypeIndex);

            int alertAgentIndex = reader.GetOrdinal("AlertAgent");
            if (!reader.IsDBNull(alertAgentIndex))
                sQCActivity.AlertAgent = reader.GetString(alertAgentIndex);

            int alertAgentIDsIndex = reader.GetOrdinal("AlertAgentIDs");
            if (!reader.IsDBNull(alertAgentIDsIndex))
                sQCActivity.AlertAgentIDs = reader.GetString(alertAgentIDsIndex);

            int flagsIndex = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(flagsIndex))
                sQCActivity.Flags = reader.GetInt32(flagsIndex);

            int createdOnIndex = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(createdOnIndex))
                sQCActivity.CreatedOn = reader.GetDateTime(createdOnIndex);

            int createdByIndex = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(createdByIndex))
                sQCActivity.CreatedBy = reader.GetString(createdByIndex);

            // AlertAgent and AlertAgentIDs are read although neither is a search filter; the
            // procedure must return them.
            return sQCActivity;
		}
    }
}
