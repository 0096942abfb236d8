/*
 * Builds a ResultHistory object from the current row of an open data reader, copying each named
 * column only when it is not a database null. Construct neither advances nor closes the reader, so
 * the caller owns the iteration. LastUpdatedOn is the one column read as a DateTimeOffset and
 * reduced to its DateTime part before it is stored.
 */
using System;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A concrete factory for building <see cref="ResultHistory"/> domain objects.
    /// </summary>
    internal sealed class GetResultHistoryByResultIDFactory : IDomainObjectFactory<ResultHistory>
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
            // The object is created before any column is read, so a null column leaves its
            // property at the value the ResultHistory constructor gives it.
            var resultHistory = new ResultHistory();
            int ordinal;

            // Every column named in this method must exist in the result set, because GetOrdinal
            // throws IndexOutOfRangeException for a missing name even when its value would be
            // null.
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
            if (!reader.IsDBNull(ordinal))
            {
                // The value is fetched as an object and unboxed as DateTimeOffset, so the column
                // must come back as exactly that type or the cast throws InvalidCastException.
                // Taking .DateTime drops the offset without converting: 10:30 +02:00 is stored as
                // 10:30, not as UTC or local time.
                Object value = reader.GetValue(ordinal);
                if (value != null)
                    resultHistory.LastUpdatedOn = ((DateTimeOffset)value).DateTime;
            }

            ordinal = reader.GetOrdinal("Entry");
            if (!reader.IsDBNull(ordinal))
                resultHistory.Entry = reader.GetDecimal(ordinal);

            ordinal = reader.GetOrdinal("Text");
            if (!reader.IsDBNull(ordinal))
                resultHistory.Text = reader.GetString(ordinal);

            // The object is returned with only the non-null columns applied.
            return resultHistory;
        }

        #endregion
    }

}
