/*
 * Turns the current row of a data reader into one JobResultExports object for the lookup by
 * JobResultExportsID. Each column is found by name and tested for database NULL; only a non-NULL
 * value is read with the typed getter for that property and copied onto a new object. A NULL
 * column is skipped, so that property keeps the value the new object starts with. The caller must
 * already have moved the reader onto a row, because Construct never calls Read or advances it.
 */
using System.Data;

using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Domain object factory class.  Used to convert data reader row to domain object.
    /// </summary>
    internal sealed class GetJobResultExportsByJobResultExportsIDFactory : IDomainObjectFactory<JobResultExports>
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
            // A fresh object is made on each call, so no values carry over from one row to the
            // next.
            JobResultExports jobResultExports = new JobResultExports();
            // This is reused for every column and holds that column's position, looked up by name,
            // so the order of columns the procedure returns does not matter.
            int ordinal;
            
            // Active
            ordinal = reader.GetOrdinal("Active");
            // IsDBNull has to be tested before the typed getter, because reading a NULL column
            // with GetBoolean or a similar getter throws instead of returning a default.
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
            // GetDateTime expects the column to hold a date and time value; a column stored as
            // another type can make this read throw.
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
            // JobID is the only column read as a 64-bit integer, which matches the Int64 jobID
            // parameter that the search and insert commands send.
            if (!reader.IsDBNull(ordinal))
                jobResultExports.JobID = reader.GetInt64(ordinal);
            
            // JobResultExportsID
            ordinal = reader.GetOrdinal("JobResultExportsID");
            // The key is read like any other column, so a NULL here leaves the object's starting
            // ID in place and does not fail.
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
            if (!reader.IsDBNull(ordinal))
                jobResultExports.TransmissionTypeFlag = reader.GetInt32(ordinal);

            // ErrorMessage
            ordinal = reader.GetOrdinal("ErrorMessage");
            // Every column named above must be present in the row, even when its value is NULL,
            // because GetOrdinal fails on a name it cannot find.
            if (!reader.IsDBNull(ordinal))
                jobResultExports.ErrorMessage = reader.GetString(ordinal);
            // Any property whose column was NULL comes back with its starting value, and nothing
            // here records which properties those were.
            return jobResultExports;
        }

        #endregion
    }
}
