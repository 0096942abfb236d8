using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A concrete factory for building <see cref="ResultHistory"/> domain objects.
    /// </summary>
    internal class GetResultHistorySearchFactory : IDomainObjectFactory<ResultHistory>
    {
        #region IDomainObjectFactory<ResultHistory> Members

        /// <summary>
        /// Creates a <see cref="ResultHistory"/> domain object from a data reader.
        /// </summary>
        /// <param name="reader">
        /// An open data reader positioned at the point of the domain object data.
        /// </param>
        /// <returns>
        /// A constructed <see cref="ResultHistory"/> domain object.
        /// </returns>
        public ResultHistory Construct(IDataReader reader)
        {
            // Mapping for paged search rows; unlike the by-result factory it also reads RCount and
            // does not read Text.
            var resultHistory = new ResultHistory();
            int ordinal;

            // RCount is read from every row, so each row carries the value the procedure returns
            // in that column.
            ordinal = reader.GetOrdinal("RCount");
            if (!reader.IsDBNull(ordinal))
                resultHistory.RCount = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("JobSampleElement");
            if (!reader.IsDBNull(ordinal))
                resultHistory.JobSampleElement = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("AuditId");
            if (!reader.IsDBNull(ordinal))
                resultHistory.AuditId = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("FormatedEntry");
            if (!reader.IsDBNull(ordinal))
                resultHistory.FormatedEntry = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("OriginalUnitId");
            if (!reader.IsDBNull(ordinal))
                resultHistory.OriginalUnitId = reader.GetInt32(ordinal);

            ordinal = reader.GetOrdinal("ResultID");
            if (!reader.IsDBNull(ordinal))
                resultHistory.ResultID = reader.GetInt64(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                resultHistory.LastUpdatedBy = reader.GetString(ordinal);

            ordinal = reader.GetOrdinal("LastUpdatedOn");
            // Read with GetDateTime here, while the by-result factory casts this column from
            // DateTimeOffset; the column type must suit each call.
            if (!reader.IsDBNull(ordinal))
                resultHistory.LastUpdatedOn = reader.GetDateTime(ordinal);

            ordinal = reader.GetOrdinal("Entry");
            if (!reader.IsDBNull(ordinal))
                resultHistory.Entry = reader.GetDecimal(ordinal);

            return resultHistory;
        }

        #endregion
    }

}
