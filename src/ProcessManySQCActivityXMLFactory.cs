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
    internal class ProcessManySQCActivityXMLFactory : IDomainObjectFactory<SQCActivity>
    {
        /// <summary>
        /// Same mapping as the other activity factories plus ActionRequired, which only the batch
        /// procedure returns; using this factory on another result set fails with
        /// IndexOutOfRangeException.
        /// </summary>
        public SQCActivity Construct(IDataReader reader)
        {
            SQCActivity sQCActivity = new SQCActivity();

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

            // ActionRequired is read as a string; a non-text column would make GetString throw.
            int actionRequiredIndex = reader.GetOrdinal("ActionRequired");
            if (!reader.IsDBNull(actionRequiredIndex))
                sQCActivity.ActionRequired = reader.GetString(actionRequiredIndex);

            return sQCActivity;
		}
    }
}
