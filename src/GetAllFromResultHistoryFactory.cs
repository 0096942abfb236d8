using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    #region GetAllFromResultHistoryFactory

    /// <summary>
    /// Represents a domain object factory for the <b>ResultHistory</b> entity.
    /// </summary>
    internal class GetAllFromResultHistoryFactory : IDomainObjectFactory<ResultHistory>
    {
        #region IDomainObjectFactory members

        /// <summary>
        /// Constructs an instance of the <b>ResultHistory</b> business entity.
        /// </summary>
        /// <param name="reader">An instance of <b>IDataReader</b> from which to extract data to populate the domain object.</param>
        /// <returns>An instance of the <b>ResultHistory</b> business entity, which represents the constructed domain object.</returns>
        public ResultHistory Construct(IDataReader reader)
        {
            // Builds one history entry per row; a NULL column leaves its property at the default.
            ResultHistory resultHistory = new ResultHistory();

            // Columns are found by name, so each one must be in the procedure's result even when
            // its value is null.
            int jobSampleElement = reader.GetOrdinal("JobSampleElement");
            if (!reader.IsDBNull(jobSampleElement))
                resultHistory.JobSampleElement = reader.GetString(jobSampleElement);
            int auditId = reader.GetOrdinal("AuditId");
            if (!reader.IsDBNull(auditId))
                resultHistory.AuditId = reader.GetInt64(auditId);
            int formatedEntry = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(formatedEntry))
                resultHistory.FormatedEntry = reader.GetString(formatedEntry);
            // OriginalUnitId must be an int column and AuditId a bigint, matching GetInt32 and
            // GetInt64, or reading the row throws InvalidCastException.
            int originalUnitId = reader.GetOrdinal("OriginalUnitId");
            if (!reader.IsDBNull(originalUnitId))
                resultHistory.OriginalUnitId = reader.GetInt32(originalUnitId);
            int resultID = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(resultID))
                resultHistory.ResultID = reader.GetInt64(resultID);
            int lastUpdatedBy = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(lastUpdatedBy))
                resultHistory.LastUpdatedBy = reader.GetString(lastUpdatedBy);
            int lastUpdatedOn = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(lastUpdatedOn))
                resultHistory.LastUpdatedOn = reader.GetDateTime(lastUpdatedOn);
            int entry = reader.GetOrdinal("Entry");
            if (!reader.IsDBNull(entry))
                resultHistory.Entry = reader.GetDecimal(entry);

            return resultHistory;
        }

        #endregion
    }

    #endregion
}
