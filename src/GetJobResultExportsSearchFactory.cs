/*
 * Turns each row returned by the search procedure into a JobResultExports object. It reads the
 * same columns in the same way as the lookup by ID, and it also reads RCount, which it copies onto
 * the object along with the row data. Every column is found by name and tested for database NULL
 * first, and only non-NULL values are read with the matching typed getter. The reader must already
 * be on a row when Construct is called, and it is not moved here.
 */
using System;
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Domain object factory class.  Used to convert data reader row to domain object.
    /// </summary>
    internal class GetJobResultExportsSearchFactory : IDomainObjectFactory<JobResultExports>
    {
        #region IDomainObjectFactory<BusinessEntity> Members

        /// <summary>
        /// Construct a domain object from data.
        /// </summary>
        /// <param name="reader">A data reader, e.g. row of data, from which a domain object should be constructed.</param>
        /// <returns>A domain object</returns>
        /// <seealso cref="IDomainObjectFactory{List{BusinessEntity}}.Construct"/>
        public JobResultExports Construct(IDataReader reader)
        {
            // A new object is created for each row, so a search that returns several rows produces
            // separate objects.
            JobResultExports jobResultExports = new JobResultExports();
            // This holds the position of the current column, looked up by name before each read,
            // so the column order in the result set does not matter.
            int ordinal;

            // RCount
            ordinal = reader.GetOrdinal("RCount");
            // RCount is read from every row, so each row of the search results must carry this
            // column; if it is absent, GetOrdinal fails before any other property is set.
            if (!reader.IsDBNull(ordinal))
                jobResultExports.RCount = reader.GetInt32(ordinal);

            // Active
            ordinal = reader.GetOrdinal("Active");
            // The IsDBNull test must come first, because a typed getter such as GetBoolean throws
            // on a NULL column.
            if (!reader.IsDBNull(ordinal))
                jobResultExports.Active = reader.GetBoolean(ordinal);

            // ClientID
            ordinal = reader.GetOrdinal("ClientID");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.ClientID = reader.GetInt32(ordinal);

            // CreatedBy
            ordinal = reader.GetOrdinal("CreatedBy");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.CreatedBy = reader.GetString(ordinal);

            // CreatedOn
            ordinal = reader.GetOrdinal("CreatedOn");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.CreatedOn = reader.GetDateTime(ordinal);

            // Destination
            ordinal = reader.GetOrdinal("Destination");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.Destination = reader.GetString(ordinal);

            // ExportedBy
            ordinal = reader.GetOrdinal("ExportedBy");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.ExportedBy = reader.GetString(ordinal);

            // ExportedOn
            ordinal = reader.GetOrdinal("ExportedOn");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.ExportedOn = reader.GetDateTime(ordinal);

            // ExportFileType
            ordinal = reader.GetOrdinal("ExportFileType");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.ExportFileType = reader.GetString(ordinal);

            // Flags
            ordinal = reader.GetOrdinal("Flags");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.Flags = reader.GetInt32(ordinal);

            // IsSent
            ordinal = reader.GetOrdinal("IsSent");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.IsSent = reader.GetBoolean(ordinal);

            // JobID
            ordinal = reader.GetOrdinal("JobID");
            // JobID is read as a 64-bit value, which matches the Int64 jobID filter that the
            // search command sends.
            if (!reader.IsDBNull(ordinal))
                jobResultExports.JobID = reader.GetInt64(ordinal);

            // JobResultExportsID
            ordinal = reader.GetOrdinal("JobResultExportsID");
            // A NULL key is skipped like any other NULL value, leaving the object's starting ID.
            if (!reader.IsDBNull(ordinal))
                jobResultExports.JobResultExportsID = reader.GetInt32(ordinal);

            // LastUpdatedBy
            ordinal = reader.GetOrdinal("LastUpdatedBy");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.LastUpdatedBy = reader.GetString(ordinal);

            // LastUpdatedOn
            ordinal = reader.GetOrdinal("LastUpdatedOn");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.LastUpdatedOn = reader.GetDateTime(ordinal);

            // LocationID
            ordinal = reader.GetOrdinal("LocationID");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.LocationID = reader.GetInt32(ordinal);

            // ResultFileName
            ordinal = reader.GetOrdinal("ResultFileName");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.ResultFileName = reader.GetString(ordinal);

            // ResultOutputPath
            ordinal = reader.GetOrdinal("ResultOutputPath");
            if (!reader.IsDBNull(ordinal))
                jobResultExports.ResultOutputPath = reader.GetString(ordinal);

            // TransmissionTypeFlag
            ordinal = reader.GetOrdinal("TransmissionTypeFlag");
            // TransmissionTypeFlag is read as a 32-bit integer, the same type used to send the
            // search filter of that name.
            if (!reader.IsDBNull(ordinal))
                jobResultExports.TransmissionTypeFlag = reader.GetInt32(ordinal);

            // ErrorMessage
            ordinal = reader.GetOrdinal("ErrorMessage");
            // This column must exist in the search result set even when its value is NULL, because
            // every GetOrdinal call requires the name to be present.
            if (!reader.IsDBNull(ordinal))
                jobResultExports.ErrorMessage = reader.GetString(ordinal);
            // Any property whose column was NULL is returned with its starting value and cannot be
            // told apart here from a value actually read.
            return jobResultExports;
        }

        #endregion
    }
}
